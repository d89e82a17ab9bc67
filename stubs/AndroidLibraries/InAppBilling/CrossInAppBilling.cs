// Stand-in for Plugin.InAppBilling (Google Play billing): answers unpaid. Every product the app asks for is listed, at
// one price; a purchase is refused as not paid for, unless a test's own call put it in Purchases: then it goes to the
// app's verifier as the store's receipt would, and counts only if the verifier accepts it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling
{
    public static class CrossInAppBilling
    {
        public static IInAppBilling Current { get; } = new InAppBillingImplementation();
    }

    public class InAppBillingImplementation : IInAppBilling
    {
        /// <summary>The price every listed product shows.</summary>
        public const string Price = "$4.99";

        /// <summary>What the user has bought; empty unless a test sets it.</summary>
        public static List<InAppBillingPurchase> Purchases { get; } = new List<InAppBillingPurchase>();

        /// <summary>
        /// Empty in this stub; the real library uses this activity result to complete a pending
        /// purchase.
        /// </summary>
        public static void HandleActivityResult(int requestCode, Result resultCode, Intent data) { }

        public Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase) => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(productIds.Select(id => new InAppBillingProduct { ProductId = id, LocalizedPrice = Price }).ToList().AsEnumerable());

        /// <summary>
        /// Returns every entry of Purchases whatever the item type and ignores the verifier, which
        /// the real library calls to drop purchases it rejects.
        /// </summary>
        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType, IInAppBillingVerifyPurchase verifyPurchase = null) =>
            Task.FromResult(Purchases.ToList().AsEnumerable());

        public async Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase = null)
        {
            var purchase = Purchases.FirstOrDefault(p => p.ProductId == productId)
                ?? throw new InAppBillingPurchaseException(PurchaseError.PaymentNotAllowed);
            // The verifier gets the purchase id as both signed data and transaction id, with a
            // null signature; on Android the real library passes the store's purchase data and its
            // signature.
            if (verifyPurchase != null && !await verifyPurchase.VerifyPurchase(purchase.Id, null, productId, purchase.Id))
            {
                return null;
            }
            return purchase;
        }
    }
}

namespace Plugin.InAppBilling.Abstractions
{
    public interface IInAppBilling
    {
        Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase);
        Task DisconnectAsync();
        Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType, IInAppBillingVerifyPurchase verifyPurchase = null);
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase = null);
    }

    public interface IInAppBillingVerifyPurchase
    {
        Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null);
    }

    public enum ItemType { InAppPurchase, Subscription }

    public enum PurchaseState { Purchased, Canceled, Refunded, Purchasing, Failed, Restored, Deferred, FreeTrial, PaymentPending, Unknown }

    public enum PurchaseError
    {
        BillingUnavailable, ItemUnavailable, GeneralError, UserCancelled, AppStoreUnavailable, PaymentNotAllowed,
        PaymentInvalid, InvalidProduct, ProductRequestFailed, RestoreFailed, ServiceUnavailable, AlreadyOwned, NotOwned,
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error) : base(error.ToString()) { PurchaseError = error; }
        public PurchaseError PurchaseError { get; }
    }

    public class InAppBillingProduct
    {
        public string ProductId { get; set; }
        public string Name { get; set; }
        public string LocalizedPrice { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }
        public string ProductId { get; set; }
        public DateTime TransactionDateUtc { get; set; }
        public bool AutoRenewing { get; set; }
        public PurchaseState State { get; set; }
    }
}
