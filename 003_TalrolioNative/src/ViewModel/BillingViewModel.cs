/*
 * Builds the rows of a faction's billing screen and keeps them bound to the view.
 * PerformRefreshData fetches the account, the faction's in-app purchase plans and the principal's
 * seats at the same time. It takes the matching terms from the account's faction memberships and
 * sorts both terms and plans into the shared Terms and Plans properties. BuildData then flattens
 * that state into a single list of BillingItem rows, each tagged by a token, which goes to
 * OnDataRetrieved. Start binds a first list before any data has arrived, and ToggleSetting flips
 * an app preference and rebinds the same Data list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

using Plugin.CurrentActivity;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.App.Config;

namespace Talrolio.Native.ViewModel
{
    /// <summary>
    /// The list is produced whole by BuildData on every build; nothing here loads it page by page.
    /// </summary>
    public class BillingViewModel : BaseDataListViewModel<BillingItem>
    {
        #region constructor

        /// <summary>
        /// BuildData reads Faction.terms_public, Faction.config and Faction.principal_id without
        /// null checks, so a faction must be given before Start or any refresh.
        /// </summary>
        public BillingViewModel(IDataListViewModelView<BillingItem> view, FactionPublic faction) : base(view, nameof(BillingViewModel))
        {
            this.Faction = faction;
        }

        #endregion

        #region properties

        public string Text_Title => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Title, "Billing");

        public string Text_CurrentAccess => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_CurrentAccess, "Access Information");

        public string Text_History => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_History, "History");

        public string Text_PurchaseUpgrade => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_PurchaseUpgrade, "Purchase or Upgrade");

        public string Text_Available_Earnings => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Available_Earnings, "Earnings");

        public string Text_Available_Earnings_Title => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Available_Earnings_Title, "Current Earnings");

        public string Text_Available_Earnings_Summary_Format => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Available_Earnings_Summary_Format, "{0} Available Earnings");

        public string Text_Plan_NoExpire => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Plan_NoExpire, "No Expiration Set");
        
        public string Text_Plan_ExpireRenews_Format => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Plan_ExpireRenews_Format, "Expires/Renews On: {0:MMM dd, yyyy}");

        public string Text_Actions_Redeem => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Actions_Redeem, "Redeem");

        public string Text_Actions_Purchase => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Actions_Purchase, "Purchase");

        public string Text_Actions_ViewRedemptions => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Actions_View_Redemptions, "View Redemptions");

        public string Text_Actions_ViewEarnings => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Actions_View_Earnings, "View Earnings");

        public string Text_Actions_ViewPurchases => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Actions_View_App_Purchases, "View App Purchases");

        public string Text_Settings => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Settings, "Settings");

        public string Text_Settings_HideIndicator => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Settings_HideIndicator, "Hide Indicator");

        public string Text_Settings_HideSurvey => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Settings_HideSurvey, "Disable Surveys");

        public string Text_Actions_ViewBuy => TalrolioApp.GetLocalizedText(I18NToken.Text_Billing_Actions_View_Plan, "View Plan");

        /// <summary>
        /// Set inside OnDataRefreshing after the base call, so it follows the base's own refreshing
        /// state.
        /// </summary>
        public bool Refreshing { get; set; }

        /// <summary>
        /// Both scroll thresholds are zero, and PerformGetMoreData returns false, so no further
        /// rows are requested beyond what BuildData builds.
        /// </summary>
        public override int ScrollThresholdCount { get { return 0; } }

        public override int ScrollThresholdSize { get { return 0; } }

        public FactionPublic Faction { get; set; }

        /// <summary>
        /// Null until a refresh finishes. While it is null, BuildData shows a single loading row in
        /// place of the term rows.
        /// </summary>
        public List<Term> Terms { get; set; }

        /// <summary>
        /// Kept sorted by weight and then by name. A null or empty list leaves out the whole
        /// purchase section.
        /// </summary>
        public List<Plan> Plans { get; set; }

        #endregion

        #region event handlers

        protected override void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethod(
                methodName: nameof(OnDataRefreshing),
                method: () =>
                {
                    base.OnDataRefreshing(refreshing);
                    this.Refreshing = refreshing;
                });
        }

        public override void Start()
        {
            ExecuteMethod(
                methodName: nameof(Start),
                method: () =>
                {
                    // Binding before base.Start gives the view a list at once. At that point Terms
                    // is usually still null, so the access section shows the loading row.
                    BuildAndBindData();
                    base.Start();
                });
        }

        #endregion

        #region protected methods

        protected void BuildAndBindData()
        {
            ExecuteMethod(
                methodName: nameof(BuildAndBindData),
                method: () =>
                {
                    // Keeps the built list in Data so that ToggleSetting can change one of its
                    // items and rebind that same list.
                    this.Data = BuildData().items;
                    View.BindData(true, this.Data);
                });
        }

        /// <summary>
        /// Builds the rows in a fixed section order: current access, purchase or upgrade, earnings,
        /// history, then settings. Each section opens with a "header" row, and the view tells rows
        /// apart by their token.
        /// </summary>
        protected ListResult<BillingItem> BuildData()
        {
            return ExecuteFunction(
                methodName: nameof(BuildData),
                method: () =>
                {
                    // Used only further down, to decide whether the hide-indicator setting row
                    // appears.
                    var selectedTerm = _ModelExtensions.GetMax(this.Faction.terms_public);

                    var data = new ListResult<BillingItem>();
                    data.items = new List<BillingItem>();

                    // Current Access
                    if (TalrolioApp.CurrentMemberIDs?.Count > 0)
                    {
                        data.items.Add(new BillingItem { token = "header", title = this.Text_CurrentAccess });
                    }

                    if (this.Terms != null)
                    {
                        foreach (var term in this.Terms)
                        {

                            var item = new BillingItem { token = "term", title = term.name, };

                            // A term with an expiry gets the date through the "{0:MMM dd, yyyy}"
                            // format, giving a three-letter month, a two-digit day and a
                            // four-digit year. A term without one gets the no-expiration text.
                            if (term.seat_expire_utc != null)
                            {
                                item.text = String.Format(this.Text_Plan_ExpireRenews_Format, term.seat_expire_utc.Value);
                            }
                            else
                            {
                                item.text = Text_Plan_NoExpire;
                            }

                            data.items.Add(item);
                        }
                    }
                    else
                    {
                        // After the first refresh this branch is no longer reached, because the
                        // refresh's finally block always sets Terms to at least an empty list.
                        data.items.Add(new BillingItem { token = "text", text = this.Text_General_Loading });
                    }

                    // Purchase or Upgrade
                    if (this.Plans != null && this.Plans.Count > 0)
                    {
                        data.items.Add(new BillingItem { token = "header", title = this.Text_PurchaseUpgrade });

                        foreach (var plan in this.Plans)
                        {
                            // Each purchase row carries its Plan object, so the view can act on
                            // that plan directly.
                            data.items.Add(new BillingItem { token = "purchase", plan = plan, text = this.Text_Actions_ViewBuy, });
                        }
                    }

                    //Available Earnings
                    if (this.Faction.config.survey_enabled && this.Faction.principal_id != null)
                    {
                        data.items.Add(new BillingItem { token = "header", title = this.Text_Available_Earnings });
                        data.items.Add(new BillingItem { token = "term", title = this.Text_Available_Earnings_Title, text = String.Format(this.Text_Available_Earnings_Summary_Format, Faction.principal_earnings_available) });
                    }

                    // History
                    data.items.Add(new BillingItem { token = "header", title = this.Text_History });
                    // The purchases history row is added in every case. The redemption and
                    // earnings rows below appear only when surveys are enabled.
                    data.items.Add(new BillingItem { token = "history_purchases", text = this.Text_Actions_ViewPurchases, purchases = true });

                    if (this.Faction.config.survey_enabled)
                    {
                        data.items.Add(new BillingItem { token = "history_redemptions", text = this.Text_Actions_ViewRedemptions, redemptions = true });
                        data.items.Add(new BillingItem { token = "history_earnings", text = this.Text_Actions_ViewEarnings, earnings = true });
                    }

                    // Settings
                    data.items.Add(new BillingItem { token = "header", title = this.Text_Settings });
                    
                    // The settings header is added before anyone knows whether a setting row
                    // follows, and this flag records whether one did.
                    var hasSetting = false;
                    // seat_is_free_tier is nullable, so both null and false show the row. A
                    // missing selected term hides it.
                    if (selectedTerm != null && selectedTerm.seat_is_free_tier != true)
                    {
                        hasSetting = true;
                        data.items.Add(new BillingItem { token = "setting", text = this.Text_Settings_HideIndicator, bool_value = TalrolioApp.AppPreferences.HideFab, setting = "hide_fab", negative = true });
                    }

                    if (this.Faction.config.survey_enabled)
                    {
                        hasSetting = true;
                        data.items.Add(new BillingItem { token = "setting", text = this.Text_Settings_HideSurvey, bool_value = TalrolioApp.AppPreferences.HideSurvey, setting = "disable_survey", negative = true });
                    }

                    // Remove settings header if no settings.
                    if (!hasSetting)
                    {
                        // With no setting added, the header is still the last item, so removing
                        // Count - 1 drops exactly that header. For example, with surveys disabled
                        // and a free-tier term, the list ends with the History header and the
                        // purchases row.
                        data.items.RemoveAt(data.items.Count - 1);
                    }

                    return data;
                });
        }

        /// <summary>
        /// Fetches fresh data, stores it in Terms and Plans, and always hands a rebuilt list to
        /// OnDataRetrieved.
        /// </summary>
        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunctionAsync(
                methodName: nameof(PerformRefreshData),
                method: async () =>
                {
                    try
                    {
                        // All three calls start before any is awaited, so they run side by side.
                        // Without a principal id the seat call is skipped, and an already-finished
                        // empty result takes its place.
                        var accountTask = TalrolioApp.RefreshAccountAsync();
                        var planTask = TalrolioApp.PlansGetForIAPAsync(Faction.faction_id, TalrolioApp.ViewPlatform.ShortName);
                        var seatTask = Faction.principal_id != null ? TalrolioApp.SeatsGetForPrincipalAsync(Faction.faction_id, Faction.principal_id.Value) : Task.FromResult(new ListResult<Seat>());
                        

                        // If any of the tasks fails, this await throws and skips the assignments
                        // below. The finally block still runs and rebuilds the list from whatever
                        // Terms and Plans held before.
                        await Task.WhenAll(accountTask, seatTask, planTask);



                        // The seat result is only checked for null. The terms come from the
                        // account's faction memberships whose faction id and principal id both
                        // match this faction.
                        if (seatTask.Result != null)
                        {
                            Dictionary<Guid, Term> terms = new Dictionary<Guid, Term>();
                            if (TalrolioApp.CurrentAccount.factions_member != null)
                            {
                                foreach (var faction in TalrolioApp.CurrentAccount.factions_member)
                                {
                                    if (faction.faction_id == Faction.faction_id && faction.principal_id == Faction.principal_id)
                                    {
                                        foreach (var term in faction.terms_public)
                                        {
                                            // Keying by term_id removes duplicates when more than
                                            // one membership matches, with the last one seen
                                            // winning.
                                            terms[term.term_id] = term;
                                        }
                                    }
                                }
                            }

                            // Sorted by name and then by expiry. Under the default comparer a null
                            // expiry sorts before any date for the same name.
                            this.Terms = terms.Values.OrderBy(x => x.name).ThenBy(x => x.seat_expire_utc).ToList();

                        }

                        if (planTask.Result != null)
                        {
                            this.Plans = planTask.Result.items.OrderBy(x => x.weight).ThenBy(x => x.name).ToList();
                        }
                    }
                    finally
                    {
                        // Filling both lists here means BuildData will not show the loading row
                        // again, even after a failed fetch. Any exception still travels on once
                        // this block ends.
                        if (this.Terms == null)
                            this.Terms = new List<Term>();

                        if (this.Plans == null)
                            this.Plans = new List<Plan>();

                        var data = BuildData();

                        this.OnDataRetrieved(requestToken, data);
                    }

                    return Task.FromResult(true);
                });
        }

        /// <summary>
        /// Always completes with false, so no further page is ever loaded.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(
                methodName: nameof(PerformRefreshData),
                method: () =>
                {
                    return Task.FromResult(false);
                });
        }

        public void ToggleSetting(BillingItem item)
        {
            ExecuteMethod(
                methodName: nameof(ToggleSetting),
                method: () =>
                {
                    // A setting key that matches neither case changes nothing and does not rebind.
                    switch (item.setting)
                    {
                        case "hide_fab":
                            {
                                TalrolioApp.ApplyAppPreferences((preferences) =>
                                {
                                    preferences.HideFab = !preferences.HideFab;
                                    return true;
                                });

                                // The flag is read back from the stored preferences after the
                                // change, so the row shows what was saved. The item is one element
                                // of Data, so rebinding Data shows the change.
                                item.bool_value = TalrolioApp.AppPreferences.HideFab;

                                View.BindData(true, this.Data);
                                break;
                            }
                        case "disable_survey":
                            {
                                TalrolioApp.ApplyAppPreferences((preferences) =>
                                {
                                    preferences.HideSurvey = !preferences.HideSurvey;
                                    return true;
                                });

                                item.bool_value = TalrolioApp.AppPreferences.HideSurvey;

                                View.BindData(true, this.Data);
                                break;
                            }
                    }
                });
        }

        #endregion
        
    }

    public class BillingItem : SDKModel
    {
        /// <summary>
        /// BuildData sets this to one of "header", "term", "text", "purchase", "history_purchases",
        /// "history_redemptions", "history_earnings" or "setting".
        /// </summary>
        public string token { get; set; }

        public string text { get; set; }

        public string title { get; set; }

        /// <summary>
        /// Set only on "purchase" rows.
        /// </summary>
        public Plan plan { get; set; }

        public bool redemptions { get; set; }

        public bool earnings { get; set; }

        public bool purchases { get; set; }

        /// <summary>
        /// Set together with setting and negative, and only on "setting" rows. setting holds the
        /// key that ToggleSetting switches on.
        /// </summary>
        public bool bool_value { get; set; }

        public string setting { get; set; }

        public bool negative { get; set; }
    }
}
