/*
 * Builds the plan-detail screen for one plan and runs its store subscription purchase. A refresh
 * first connects to the platform store to look up the plan's product and price, and stores the
 * outcome in Subscription or InAppFailedReason. It then turns the plan into an ordered list of
 * rows for the view. Purchase reads that same Subscription, asks the server whether this principal
 * may buy it, then starts the store purchase with this instance as the verifier, so VerifyPurchase
 * sends the store receipt to the server and replaces the app's user on success. Each store session
 * is opened and closed inside a single call.
 */
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Talrolio.Native.ViewModel
{
    /// <summary>
    /// Implements the store plugin's purchase-verification interface through VerifyPurchase.
    /// Faction and Plan must be set before any refresh or purchase, since both are read without
    /// null checks.
    /// </summary>
    public class BillingDetailViewModel : BaseDataListViewModel<BillingDetailItem>, IInAppBillingVerifyPurchase
    {
        /// <summary>
        /// Developer payload handed to PurchaseAsync with every subscription purchase started here.
        /// </summary>
        public const string IAP_PAYLOAD = "shinapppurchase";
        #region Constructors

        public BillingDetailViewModel(IDataListViewModelView<BillingDetailItem> view, FactionPublic faction, Plan plan):base(view, nameof(BillingDetailViewModel))
        {
            Faction = faction;
            Plan = plan;
        }
        #endregion


        #region  Text
        /// <summary>
        /// Each Text_ property asks the app for a localized string by token and falls back to the
        /// English literal given; the lookup call is made on every read rather than stored.
        /// </summary>
        public string Text_TermsAndConditions => TalrolioApp.GetLocalizedText(I18NToken.TermsAndConditions, "Terms & Conditions");

        public string Text_PrivacyPolicy => TalrolioApp.GetLocalizedText(I18NToken.PrivacyPolicy, "Privacy Policy");

        public string Text_Title => TalrolioApp.GetLocalizedText(I18NToken.PlanDetail, "Plan Detail");

        public string Text_Redeem => TalrolioApp.GetLocalizedText(I18NToken.Redeem, "Redeem");

        public string Text_BuyNow => TalrolioApp.GetLocalizedText(I18NToken.SubscribeNow, "Subscribe Now");

        public string Text_Error => TalrolioApp.GetLocalizedText(I18NToken.Error, "Error");

        public string Text_Default_Credit => TalrolioApp.GetLocalizedText(I18NToken.Credits, "Credits");

        public string Text_Redeem_Description => TalrolioApp.GetLocalizedText(I18NToken.RedeemDesc, "Spend your earnings to purchase");

        public string Text_Purchase_Description => TalrolioApp.GetLocalizedText(I18NToken.PurchaseDesc, "Use your phone to purchase");        

        #region IAP TEXT

        public string Text_IAP_Unavailable => TalrolioApp.GetLocalizedText(I18NToken.IAP_Unavailable, "In-App Purchases Currently Unavailable");

        public string Text_IAP_RestorePurchases => TalrolioApp.GetLocalizedText(I18NToken.RestorePurchases, "Restore Purchases");

        public string Text_IAP_Empty => TalrolioApp.GetLocalizedText(I18NToken.IAP_Empty, "No In-App Purchases Available at this time.");

        public string Text_IAP_Loading => TalrolioApp.GetLocalizedText(I18NToken.IAP_Loading, "Loading data..");

        public string Text_IAP_PurchaseOptions => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseOptions, "Purchase Options");

        public string Text_IAP_Active => TalrolioApp.GetLocalizedText(I18NToken.IAP_Active, "Active");

        public string Text_IAP_PurchaseDidNotSucceed => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseDidNotSucceed, "Unable to verify purchase, please allow a few minutes and verify it again.");

        public string Text_IAP_ErrorTitle => TalrolioApp.GetLocalizedText(I18NToken.IAP_ErrorTitle, "Error Validating");

        public string Text_IAP_PurchaseSuccess => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseSuccess, "Success! It may take up to 2 minutes for all features to be updated.");

        #region PurchaseError_X
        /// <summary>
        /// Messages chosen in Purchase's catch by the store's PurchaseError value; UserCancelled
        /// and GeneralError have no entry here because they are handled differently there.
        /// </summary>
        public string Text_IAP_PurchaseError_BillingUnavailable => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_BillingUnavailable, "Billing unavailable");
        public string Text_IAP_PurchaseError_ItemUnavailable => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_ItemUnavailable, "Product is currently not available");
        public string Text_IAP_PurchaseError_AppStoreUnavailable => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_AppStoreUnavailable, "App store is not available on this device");
        public string Text_IAP_PurchaseError_PaymentNotAllowed => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_PaymentNotAllowed, "Your store account is unable to authorize payments");
        public string Text_IAP_PurchaseError_PaymentInvalid => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_PaymentInvalid, "Your payment was not recognized by the store");
        public string Text_IAP_PurchaseError_InvalidProduct => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_InvalidProduct, "The requested product is invalid");
        public string Text_IAP_PurchaseError_ProductRequestFailed => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_ProductRequestFailed, "The product request failed. Please try again in a few minutes.");
        public string Text_IAP_PurchaseError_RestoreFailed => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_RestoreFailed, "Restoring the product failed. Please try again in a few minutes.");
        public string Text_IAP_PurchaseError_ServiceUnavailable => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_ServiceUnavailable, "Unable to connect to the app store. Check your connection.");
        public string Text_IAP_PurchaseError_AlreadyOwned => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_AlreadyOwned, "You already own this product.");
        public string Text_IAP_PurchaseError_NotOwned => TalrolioApp.GetLocalizedText(I18NToken.IAP_PurchaseError_NotOwned, "This product cannot be purchased");
        #endregion

        #region Process Text
        /// <summary>
        /// Status texts that Purchase passes to its progress callback in this order: connecting,
        /// validating, purchasing, then applying on success.
        /// </summary>
        public string Text_Purchasing_Applying => TalrolioApp.GetLocalizedText(I18NToken.Purchasing_Applying, "Applying Purchase");
        public string Text_Purchasing_Purchasing => TalrolioApp.GetLocalizedText(I18NToken.Purchasing_Purchasing, "Purchasing item");
        public string Text_Purchasing_Validating => TalrolioApp.GetLocalizedText(I18NToken.Purchasing_Validating, "Validating purchase");
        public string Text_Purchasing_Connecting => TalrolioApp.GetLocalizedText(I18NToken.Purchasing_Connecting, "Connecting to store");
        #endregion
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Mirrors the base refresh state for the view; set only by OnDataRefreshing.
        /// </summary>
        public bool Refreshing { get; set; }
        /// <summary>
        /// Zero thresholds: the whole detail list comes from one refresh, and PerformGetMoreData
        /// adds nothing.
        /// </summary>
        public override int ScrollThresholdCount { get { return 0; } }
        public override int ScrollThresholdSize { get { return 0; } }
        public FactionPublic Faction { get; set; }
        public Plan Plan { get; set; }
        /// <summary>
        /// Description shown in the error purchase row when no store product was found. It is reset
        /// to empty at the start of each store lookup, then set to the unavailable text, the empty
        /// text, or an exception message.
        /// </summary>
        public string InAppFailedReason { get; set; }
        /// <summary>
        /// Set by AcquireSubscriptionAsync when the store returns the plan's product, and read by
        /// the refresh, Purchase and VerifyPurchase. No method here sets it back to null, so a
        /// product found once stays through later refreshes.
        /// </summary>
        public Subscription Subscription { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Runs the base handling first, then copies the flag into Refreshing for the view.
        /// </summary>
        protected override void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethod(nameof(OnDataRefreshing), () =>
            {
                base.OnDataRefreshing(refreshing);
                Refreshing = refreshing;

            });
        }

        /// <summary>
        /// Awaits the store lookup before building rows, because the purchase row depends on
        /// whether Subscription was filled. Rows come out in a fixed order: a header with the plan
        /// name, an optional tag line, up to four bullets (blank ones skipped), an optional redeem
        /// row, one store row, then the policy links row.
        /// </summary>
        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return this.ExecuteFunctionAsync<Task<bool>>(nameof(PerformRefreshData), async () =>
            {
                await AcquireSubscriptionAsync();
                ListResult<BillingDetailItem> data = new ListResult<BillingDetailItem> { success = true, items = new System.Collections.Generic.List<BillingDetailItem>() };
                data.items.Add(new BillingDetailItem { token = "header", text = Plan.name});
                if (!string.IsNullOrWhiteSpace(Plan.tag_line))
                {
                    data.items.Add(new BillingDetailItem { token = "text", text = Plan.tag_line });
                }
                if (!string.IsNullOrWhiteSpace(Plan.bullet_1))
                {
                    data.items.Add(new BillingDetailItem { token = "bullet", text = Plan.bullet_1 });
                }
                if (!string.IsNullOrWhiteSpace(Plan.bullet_2))
                {
                    data.items.Add(new BillingDetailItem { token = "bullet", text = Plan.bullet_2 });
                }
                if (!string.IsNullOrWhiteSpace(Plan.bullet_3))
                {
                    data.items.Add(new BillingDetailItem { token = "bullet", text = Plan.bullet_3 });
                }
                if (!string.IsNullOrWhiteSpace(Plan.bullet_4))
                {
                    data.items.Add(new BillingDetailItem { token = "bullet", text = Plan.bullet_4 });
                }

                // Suffix for the price text. For example, interval_number 1 with unit month gives
                // "month", while 3 gives " 3 month" with a leading space, so the store row reads
                // "4.99/ 3 month".
                var unit = $"{Plan.interval_unit}";
                if (Plan.interval_number > 1)
                    unit = $" {Plan.interval_number} {Plan.interval_unit}";

                // The redeem row appears only when the faction has surveys enabled and this plan
                // is a survey plan; otherwise the screen offers only the store row.
                if (Faction.config.survey_enabled)
                {
                    if (Plan.is_survey)
                    {
                        // The credit label defaults to the localized Credits text unless the
                        // faction names its own reward. For example, earning_cost 500 with reward
                        // name Points and unit month gives "500 Points /month".
                        string creditName = Text_Default_Credit;
                        if (!string.IsNullOrEmpty(Faction.config.survey_reward_name)) {
                            creditName = Faction.config.survey_reward_name;
                        }
                        
                        data.items.Add(new BillingDetailItem { token = "purchase", plan = Plan, redeem = true, ready = true, text = this.Text_Redeem, credits = creditName, desc = Text_Redeem_Description, ui_price = $"{Plan.earning_cost} {creditName} /{unit}" });
                    }
                }
                // A found store product yields a ready purchase row priced from the store's
                // localized price. Without one, the row is marked not ready, labelled Error, shows
                // InAppFailedReason as its description and uses the placeholder price.
                if (this.Subscription != null)
                {
                    data.items.Add(new BillingDetailItem { token = "purchase", plan = Plan, subscription = this.Subscription, redeem = false, ready = true, text = Text_BuyNow, desc = Text_Purchase_Description, ui_price = $"{this.Subscription.PurchasePrice}/{unit}"});
                }
                else
                {
                    data.items.Add(new BillingDetailItem { token = "purchase", plan = Plan, redeem = false, ready = false, text = Text_Error, desc = InAppFailedReason, ui_price = "--.--" });
                }
                data.items.Add(new BillingDetailItem { token = "links", text_1 = Text_PrivacyPolicy, url_1 = CoreAssumptions.ADDITIONAL_PRIVACY, text_2 = Text_TermsAndConditions, url_2 = CoreAssumptions.ADDITIONAL_TERMS });
                // Hands the complete list to the base class together with the request token.
                this.OnDataRetrieved(requestToken, data);
                return Task.FromResult<bool>(true);
            });
        }

        /// <summary>
        /// The detail list has no further pages, so loading more only completes with false.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return this.ExecuteFunctionAsync<bool>(nameof(PerformRefreshData), () =>
            {
                return Task.FromResult(false);
            });
        }

        /// <summary>
        /// Looks up the plan's product in the store without throwing: every failure ends in
        /// InAppFailedReason. The store connection is closed in finally on all paths, including the
        /// early return when connecting fails.
        /// </summary>
        protected Task AcquireSubscriptionAsync()
        {
            return this.ExecuteMethodOrSkipAsync(nameof(AcquireSubscriptionAsync), async () =>
            {
                IInAppBilling inAppBilling = CrossInAppBilling.Current;
                try
                {
                    InAppFailedReason = string.Empty;
                    var connected = await inAppBilling.ConnectAsync(ItemType.Subscription);
                    if (!connected)
                    {
                        InAppFailedReason = Text_IAP_Unavailable;
                        return;
                    }

                    var plan = this.Plan;
                    var purchases = new List<InAppBillingPurchase>();
                    // Asks the store for the product whose id is the plan's iap_identifier, then
                    // matches ids ignoring case, so ids differing only in letter case still pair
                    // up.
                    var products = await inAppBilling.GetProductInfoAsync(ItemType.Subscription, plan.iap_identifier);
                    if (products != null)
                    {
                        var product = products.FirstOrDefault(x => x.ProductId.Equals(plan.iap_identifier, StringComparison.OrdinalIgnoreCase));
                        if (product != null)
                        {
                            //find an existing purchase
                            var purchase = purchases.FirstOrDefault(x => x.ProductId == product.ProductId);
                            // The name falls back to the plan name when the store gives none.
                            // ActiveText starts empty, and only the purchase branch fills Date,
                            // Active, ActiveText and Renewing.
                            this.Subscription = new Subscription { ProductID = product.ProductId, PurchasePrice = product.LocalizedPrice, Name = product.Name ?? plan.name, plan_id = plan.plan_id, ActiveText = string.Empty };
                            if (purchase != null)
                            {
                                this.Subscription.Date = purchase.TransactionDateUtc;
                                this.Subscription.Active = true;
                                this.Subscription.ActiveText = Text_IAP_Active;
                                this.Subscription.Renewing = purchase.AutoRenewing;
                            }
                        }
                    }
                    // Reached when the store answered but had no matching product; an exception
                    // skips this and stores its own message instead.
                    if (this.Subscription == null)
                    {
                        InAppFailedReason = Text_IAP_Empty;
                    }
                }
                catch (Exception ex)
                {
                    // Logs the exception and keeps its message as the reason shown in the error
                    // row. The exception is not rethrown, so the refresh still builds its rows.
                    this.LogError(ex, nameof(AcquireSubscriptionAsync));
                    var pex = ex as InAppBillingPurchaseException;
                    InAppFailedReason = ex.Message;
                }
                finally
                {
                    await inAppBilling.DisconnectAsync();
                }
            });
        }

        /// <summary>
        /// Runs the store purchase for the current Subscription, reporting busy state through
        /// purchasing and status text through progress; either callback may be null. Subscription
        /// must already be set by a refresh that found the product. The result carries success and
        /// a message for the user; after a user cancel that message is null.
        /// </summary>
        public Task<ActionResult> Purchase(Action<bool> purchasing, Action<string> progress)
        {
            return this.ExecuteFunctionAsync<ActionResult>(nameof(Purchase), async () =>
            {
                var subscription = this.Subscription;
                IInAppBilling inAppBilling = CrossInAppBilling.Current;
                try
                {
                    purchasing?.Invoke(true);
                    progress?.Invoke(Text_Purchasing_Connecting);
                    var connected = await inAppBilling.ConnectAsync(ItemType.Subscription);
                    // A failed connect returns at once; finally still clears purchasing and
                    // disconnects.
                    if (!connected)
                        return new ActionResult { success = false, message = Text_IAP_Unavailable };

                    progress?.Invoke(Text_Purchasing_Validating);
                    // The server check runs before PurchaseAsync, so a refusal stops the flow
                    // without starting a store purchase. Its message goes to progress when present
                    // and is returned unchanged.
                    var shouldPurchase = await ValidateShouldBeAbletoPurchase(subscription.ProductID);
                    if (shouldPurchase.success == false)
                    {
                        if (!string.IsNullOrEmpty(shouldPurchase.message))
                        {
                            progress?.Invoke(shouldPurchase.message);
                        }
                        purchasing?.Invoke(false);
                        return shouldPurchase;
                    }
                    progress?.Invoke(Text_Purchasing_Purchasing);
                    // Passing this as the verifier makes the plugin use VerifyPurchase to check
                    // the receipt; a non-null purchase is then reported as success.
                    var purchase = await inAppBilling.PurchaseAsync(subscription.ProductID, ItemType.Subscription, IAP_PAYLOAD, this);
                    purchasing?.Invoke(false);
                    if (purchase != null)
                    {
                        progress?.Invoke(Text_Purchasing_Applying);
                        return new ActionResult { success = true, message = Text_IAP_PurchaseSuccess };
                    }
                    // A null purchase is reported with the generic could-not-verify message.
                    progress?.Invoke(Text_IAP_PurchaseDidNotSucceed);
                    return new ActionResult { success = false, message = Text_IAP_PurchaseDidNotSucceed };
                }
                catch (InAppBillingPurchaseException purchaseEx)
                {
                    purchasing?.Invoke(false);
                    string message = Text_IAP_PurchaseDidNotSucceed;
                    // Maps the store's error kind to a localized message. UserCancelled gives null
                    // so the caller can stay silent, GeneralError passes the store's own text, and
                    // any unlisted kind gets the generic message.
                    switch (purchaseEx.PurchaseError)
                    {
                        case PurchaseError.UserCancelled:
                            message = null;
                            break;
                        case PurchaseError.BillingUnavailable:
                            message = Text_IAP_PurchaseError_BillingUnavailable;
                            break;
                        case PurchaseError.ItemUnavailable:
                            message = Text_IAP_PurchaseError_ItemUnavailable;
                            break;
                        case PurchaseError.AppStoreUnavailable:
                            message = Text_IAP_PurchaseError_AppStoreUnavailable;
                            break;
                        case PurchaseError.PaymentNotAllowed:
                            message = Text_IAP_PurchaseError_PaymentNotAllowed;
                            break;
                        case PurchaseError.PaymentInvalid:
                            message = Text_IAP_PurchaseError_PaymentInvalid;
                            break;
                        case PurchaseError.InvalidProduct:
                            message = Text_IAP_PurchaseError_InvalidProduct;
                            break;
                        case PurchaseError.ProductRequestFailed:
                            message = Text_IAP_PurchaseError_ProductRequestFailed;
                            break;
                        case PurchaseError.RestoreFailed:
                            message = Text_IAP_PurchaseError_RestoreFailed;
                            break;
                        case PurchaseError.ServiceUnavailable:
                            message = Text_IAP_PurchaseError_ServiceUnavailable;
                            break;
                        case PurchaseError.AlreadyOwned:
                            message = Text_IAP_PurchaseError_AlreadyOwned;
                            break;
                        case PurchaseError.NotOwned:
                            message = Text_IAP_PurchaseError_NotOwned;
                            break;
                        case PurchaseError.GeneralError:
                            message = purchaseEx.Message;
                            break;
                        default:
                            message = Text_IAP_PurchaseDidNotSucceed;
                            break;
                    }
                    // The chosen message, possibly null, goes both to progress and into the
                    // result.
                    progress?.Invoke(message);
                    return new ActionResult { success = false, message = message };
                }
                catch (Exception ex)
                {
                    // Other exceptions are logged. Progress sees the raw exception text, while the
                    // returned result carries the generic message.
                    this.LogError(ex, nameof(Purchase));
                    purchasing?.Invoke(false);
                    progress?.Invoke(ex.Message);
                    return new ActionResult { success = false, message = Text_IAP_PurchaseDidNotSucceed };
                }
                finally
                {
                    // Runs on every exit, so purchasing ends false even on the early returns and
                    // the store connection is always closed. Callers may therefore receive false
                    // more than once.
                    purchasing?.Invoke(false);
                    await inAppBilling.DisconnectAsync();
                }
            });
        }

        /// <summary>
        /// Asks the server whether this faction's principal may buy the product on this platform; a
        /// missing principal_id is sent as its type's default value. Any unsuccessful reply becomes
        /// a failed result with the server message or a fixed fallback text.
        /// </summary>
        public Task<ActionResult> ValidateShouldBeAbletoPurchase(string productId)
        {
            return this.ExecuteFunctionAsync<ActionResult>(nameof(ValidateShouldBeAbletoPurchase), async () =>
            {
                var result = await TalrolioApp.ShouldBeAbleToPurchaseIAP(this.Faction.faction_id, new InAppPurchaseInput
                {
                    faction_id = this.Faction.faction_id,
                    platform = TalrolioApp.ViewPlatform.ShortName,
                    principal_id = this.Faction.principal_id.GetValueOrDefault(),
                    product_id = productId
                });
                if(!result.IsSuccess()) {
                    return new ActionResult { success = false, message = result.GetMessage("Error Processing Request") };
                }
                return new ActionResult { success = true };
            });
        }

        /// <summary>
        /// Store-plugin verification callback that sends the receipt fields plus the subscription's
        /// price to the server to validate and apply the purchase. On success the app's user is
        /// replaced with the returned one; on failure a toast shows the server message and false is
        /// returned. It reads Subscription again, so that property must still be set.
        /// </summary>
        public Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null)
        {
            return this.ExecuteFunctionAsync<bool>(nameof(VerifyPurchase), async () =>
            {
                var subscription = this.Subscription;
                var result = await TalrolioApp.ValidateAndApplyIAP(this.Faction.faction_id, new InAppPurchaseInput { 
                    faction_id = this.Faction.faction_id,
                    platform = TalrolioApp.ViewPlatform.ShortName,
                    principal_id = this.Faction.principal_id.GetValueOrDefault(),
                    transaction_id = transactionId,
                    signed_data = signedData,
                    signature = signature,
                    product_id = productId,
                    amount = subscription.PurchasePrice.ToString()
                });
                if(!result.IsSuccess()) {
                    this.TalrolioApp.ViewPlatform.ShowToast(result.GetMessage("Error Processing Request"));
                    return false;
                }
                this.TalrolioApp.ReplaceUser(result.item);
                return true;
            });
        }
        #endregion
    }

    #region Subtypes

    /// <summary>
    /// One row of the detail list. token names the row kind ("header", "text", "bullet", "purchase"
    /// or "links") and decides which other properties are filled. Purchase rows use redeem to tell
    /// earnings redemption from the store, and ready false marks the error row.
    /// </summary>
    public class BillingDetailItem : SDKModel
    {
        public BillingDetailItem()
        {

        }
        public string token { get; set; }

        public string text { get; set; }

        public string desc { get; set; }

        public string ui_price { get; set; }
        public string credits { get; set; }

        public Plan plan { get; set; }

        public Subscription subscription { get; set; }

        public bool redeem { get; set; }

        public bool ready { get; set; }

        // Links
        public string text_1 { get; set; }
        public string text_2 { get; set; }
        public string url_1 { get; set; }
        public string url_2 { get; set; }
    }

    /// <summary>
    /// Pairs a history row kind, fixed at construction, with an optional subscription and message.
    /// </summary>
    public class PurchaseHistoryItem : SDKModel
    {
        public PurchaseHistoryItem(PurchaseHistoryItemKind kind)
        {
            this.Kind = kind;
        }

        public PurchaseHistoryItemKind Kind { get; set; }
        public Subscription Subscription { get; set; }

        public string Message { get; set; }
    }



    #endregion
}
