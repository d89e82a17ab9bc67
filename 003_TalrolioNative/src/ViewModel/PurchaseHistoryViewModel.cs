/*
 * Shows a faction's in-app subscription purchases from the device's store account. Start binds a
 * placeholder row, and every OnAppear starts AcquireAndBindPurchasesAsync on the thread pool. That
 * method loads the faction's IAP plans from the server and keeps those meant for the current
 * platform. It then connects to the store through Plugin.InAppBilling and joins the store's
 * subscription purchases with product info and plans into Subscription rows. The results go into
 * the shared PurchasedSubscriptions and InAppFailedReason properties, which BindBillingItems turns
 * into view rows. The store connection is closed in a finally block after each run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

using Plugin.CurrentActivity;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;

using Talrolio.SDK;
using Talrolio.SDK.Utility;

namespace Talrolio.Native.ViewModel
{
    public class PurchaseHistoryViewModel : BaseViewModel
    {
        public const string IAP_PAYLOAD = "shinapppurchase";

        #region constructor

        /// <summary>
        /// The typed list view is also kept in DataView, because BindData and OnDataRefreshing are
        /// called through it.
        /// </summary>
        public PurchaseHistoryViewModel(IDataListViewModelView<PurchaseHistoryItem> view, SDK.Models.FactionPublic faction) : base(view, nameof(PurchaseHistoryViewModel))
        {
            this.DataView = view;
            this.Faction = faction;
        }

        #endregion

        #region properties

        public string Text_Title => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_PurchaseHistory_Title, "Purchase History");

        public string Text_IAP_Loading => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_IAP_Loading, "Loading data..");

        public string Text_IAP_PurchaseHistory => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_PurchaseHistory, "Purchase History");

        public string Text_IAP_Unavailable => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_IAPUnavailable, "In-App Purchases Currently Unavailable");

        public string Text_IAP_NoPurchasesFound => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_NoPurchasesFound, "No Purchases Found.");

        public string Text_IAP_State_Purchased => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_Purchased, "Purchased");

        public string Text_IAP_State_Canceled => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_Canceled, "Canceled");

        public string Text_IAP_State_Refunded => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_Refunded, "Refunded");

        public string Text_IAP_State_Purchasing => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_Purchasing, "Purchasing");

        public string Text_IAP_State_Failed => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_Failed, "Failed");

        public string Text_IAP_State_Restored => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_Restored, "Restored");

        public string Text_IAP_State_Deferred => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_Deferred, "Deferred");

        public string Text_IAP_State_FreeTrial => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_FreeTrial, "Free Trial");

        public string Text_IAP_State_PaymentPending => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_PaymentPending, "Payment Pending");
        
        public string Text_IAP_State_Unknown => TalrolioApp.GetLocalizedText(I18NToken.Text_Purchases_Section_State_Unknown, "Unknown");

        public IDataListViewModelView<PurchaseHistoryItem> DataView { get; set; }

        public SDK.Models.FactionPublic Faction { get; set; }

        /// <summary>
        /// The list that BindBillingItems last handed to the view.
        /// </summary>
        public List<PurchaseHistoryItem> PurchaseHistoryItems { get; set; }

        /// <summary>
        /// Shown as the single text row when there are no purchased subscriptions. It is cleared at
        /// the start of each fetch.
        /// </summary>
        public string InAppFailedReason { get; set; }

        #endregion

        #region event handlers

        public override void Start()
        {
            ExecuteMethod(
                methodName: nameof(Start),
                method: () =>
                {
                    base.Start();

                    // No fetch has finished yet, so the subscriptions and the failure reason are
                    // both unset and this binds the loading row.
                    BindBillingItems();
                });
        }

        public override void OnAppear()
        {
            ExecuteMethod(
                methodName: nameof(OnAppear),
                method: () =>
                {
                    base.OnAppear();

                    // The fetch is started and not awaited, so OnAppear returns at once. Each
                    // appearance starts a new fetch.
                    Task.Run(async () => { await AcquireAndBindPurchasesAsync(); }).ConfigureAwait(false);
                });
        }

        #endregion

        #region protected properties

        /// <summary>
        /// Null until the first successful store read. A later failure does not clear it, so a list
        /// from an earlier run still takes priority over the failure text.
        /// </summary>
        protected List<Subscription> PurchasedSubscriptions { get; set; }

        #endregion

        #region protected methods

        protected void BindBillingItems()
        {
            ExecuteMethod(
                methodName: nameof(BindBillingItems),
                method: () =>
                {
                    // Shows one row per subscription if any exist. Otherwise it shows a text row
                    // with the failure reason if one is set, and falls back to the loading text.
                    // For example, an empty subscription list with reason "No Purchases Found."
                    // gives a single text row with that message.
                    var items = new List<PurchaseHistoryItem>();

                    var subscriptions = this.PurchasedSubscriptions;
                    if (subscriptions != null && subscriptions.Count > 0)
                    {
                        for (int i = 0; i < subscriptions.Count; i++)
                        {
                            var item = new PurchaseHistoryItem(PurchaseHistoryItemKind.purchase) { Subscription = subscriptions[i], };
                            items.Add(item);
                        }
                    }
                    else if (!String.IsNullOrEmpty(this.InAppFailedReason))
                    {
                        items.Add(new PurchaseHistoryItem(PurchaseHistoryItemKind.text) { Message = InAppFailedReason, });
                    }
                    else
                    {
                        items.Add(new PurchaseHistoryItem(PurchaseHistoryItemKind.text) { Message = Text_IAP_Loading, });
                    }

                    this.PurchaseHistoryItems = items;
                    this.DataView.BindData(true, items);
                });
        }

        public Task AcquireAndBindPurchasesAsync()
        {
            // Runs the fetch through ExecuteMethodOrSkipAsync. Whatever happens inside, the
            // finally block rebinds the rows and closes the store connection.
            return ExecuteMethodOrSkipAsync(
                methodName: nameof(AcquireAndBindPurchasesAsync),
                method: async () =>
                 {
                     var inAppBilling = Plugin.InAppBilling.CrossInAppBilling.Current;

                     try
                     {
                         this.DataView.OnDataRefreshing(true);
                         // Clearing the old reason keeps a failure from an earlier run from being
                         // shown again after this one succeeds.
                         this.InAppFailedReason = String.Empty;

                         var planData = await TalrolioApp.PlansGetForIAPAsync(this.Faction.faction_id, TalrolioApp.ViewPlatform.ShortName);

                         var plans = new List<SDK.Models.Plan>();
                         // Only "ios" and "droid" are filtered. Any other platform leaves plans
                         // empty, so no identifiers are asked for.
                         if (TalrolioApp.ViewPlatform.ShortName == "ios")
                            plans = planData.items.Where(x => x.is_iap_ios).ToList();
                         else if (TalrolioApp.ViewPlatform.ShortName == "droid")
                            plans = planData.items.Where(x => x.is_iap_android).ToList();

                         // If the connection fails, the unavailable message is set and both store
                         // queries are skipped.
                         bool connected = await inAppBilling.ConnectAsync(ItemType.InAppPurchase);

                         if (!connected)
                         {
                             this.InAppFailedReason = Text_IAP_Unavailable;
                         }
                         else
                         {
                             var purchaseData = await inAppBilling.GetPurchasesAsync(ItemType.Subscription);

                             var productData = await inAppBilling.GetProductInfoAsync(ItemType.Subscription, plans.Select(x => x.iap_identifier).ToArray());

                             // Purchases are ordered newest first, and the rows keep that order.
                             var purchases = purchaseData.OrderByDescending(x => x.TransactionDateUtc).ToList();
                             var products = productData.ToList();
                             List<Subscription> purchaseSubscriptions = new List<Subscription>();
                             foreach (InAppBillingPurchase p in purchases)
                             {
                                 // Product ids are compared without regard to case. A purchase
                                 // with no matching product info is left out.
                                 InAppBillingProduct product = products.FirstOrDefault(x => x.ProductId.Equals(p.ProductId, StringComparison.OrdinalIgnoreCase));
                                 if (product != null)
                                 {
                                     // Active is true for every purchase that is joined. The
                                     // purchase's real store state is carried by ActiveText.
                                     var sub = new Subscription
                                     {
                                         ProductID = product.ProductId,
                                         PurchasePrice = product.LocalizedPrice,
                                         Name = product.Name,
                                         ActiveText = GetStatusText(p),
                                         Active = true,
                                         Renewing = p.AutoRenewing,
                                         Date = p.TransactionDateUtc,
                                     };

                                     // This comparison is ordinal and case-sensitive, unlike the
                                     // product match above. For example, product "Pro.Monthly"
                                     // with plan identifier "pro.monthly" still gives a row, but
                                     // plan_id stays Guid.Empty.
                                     var plan = plans.FirstOrDefault(x => String.Equals(x.iap_identifier, p.ProductId));
                                     if (plan != null)
                                     {
                                         sub.plan_id = plan.plan_id;

                                         // The plan name is used only when the store gave the
                                         // product no name.
                                         if (String.IsNullOrEmpty(sub.Name))
                                         {
                                             sub.Name = plan.name;
                                         }
                                     }

                                     purchaseSubscriptions.Add(sub);
                                 }
                             }

                             this.PurchasedSubscriptions = purchaseSubscriptions;

                             // An empty list is still stored, and BindBillingItems then shows this
                             // message in its place.
                             if (this.PurchasedSubscriptions.Count == 0)
                             {
                                 this.InAppFailedReason = Text_IAP_NoPurchasesFound;
                             }
                         }
                     }
                     catch (Exception x)
                     {
                         this.LogError(x, "AcquireAndBindSubscriptionsAsync");

                         // The exception message becomes the row text shown to the user.
                         this.InAppFailedReason = x.Message;
                     }
                     finally
                     {
                         // Stops the refresh indicator and rebinds the rows whether the fetch
                         // succeeded, found nothing or threw.
                         this.DataView.OnDataRefreshing(false);

                         BindBillingItems();

                         await inAppBilling.DisconnectAsync();
                     }
                 });
        }

        protected string GetStatusText(InAppBillingPurchase purchase)
        {
            // Maps the purchase's state to its localized label. Any state not listed in the switch
            // gives an empty string.
            return ExecuteFunction(
                methodName: nameof(GetStatusText),
                method: () =>
                {
                    string statusText = String.Empty;
                    switch (purchase.State)
                    {
                        case PurchaseState.Purchased: { statusText = Text_IAP_State_Purchased; break; }
                        case PurchaseState.Canceled: { statusText = Text_IAP_State_Canceled; break; }
                        case PurchaseState.Refunded: { statusText = Text_IAP_State_Refunded; break; }
                        case PurchaseState.Purchasing: { statusText = Text_IAP_State_Purchasing; break; }
                        case PurchaseState.Failed: { statusText = Text_IAP_State_Failed; break; }
                        case PurchaseState.Restored: { statusText = Text_IAP_State_Restored; break; }
                        case PurchaseState.Deferred: { statusText = Text_IAP_State_Deferred; break; }
                        case PurchaseState.FreeTrial: { statusText = Text_IAP_State_FreeTrial; break; }
                        case PurchaseState.PaymentPending: { statusText = Text_IAP_State_PaymentPending; break; }
                        case PurchaseState.Unknown: { statusText = Text_IAP_State_Unknown; break; }
                    }

                    return statusText;
                });
        }

        #endregion
    }

    /// <summary>
    /// Pairs a PurchaseItemKind with either a Subscription or a Message text.
    /// </summary>
    public class PurchaseItem
    {
        #region constructors

        public PurchaseItem(PurchaseItemKind kind)
        {
            this.Kind = kind;
        }

        #endregion

        public PurchaseItemKind Kind { get; set; }

        public Subscription Subscription { get; set; }

        public string Message { get; set; }
    }


    /// <summary>
    /// One row's worth of data, built by joining a store purchase with its product info and, where
    /// an identifier matches, a server plan.
    /// </summary>
    public class Subscription
    {
        /// <summary>
        /// Stays Guid.Empty when no plan's iap_identifier matches the purchase's product id.
        /// </summary>
        public Guid plan_id { get; set; }

        public string ProductID { get; set; }

        /// <summary>
        /// The store product's localized price string, used as given.
        /// </summary>
        public string PurchasePrice { get; set; }

        public string Name { get; set; }

        public string RedeemPrice { get; set; }

        public bool Active { get; set; }

        public string ActiveText { get; set; }

        public bool Renewing { get; set; }

        /// <summary>
        /// The purchase's transaction date in UTC, the same value used to sort the rows.
        /// </summary>
        public DateTime Date { get; set; }
    }
}
