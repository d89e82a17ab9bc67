/*
 * Lists a faction principal's earnings or redemptions, chosen once by the redemptions flag, as
 * pages of rows for a scrolling view. Page size and scroll thresholds come from the app's
 * billing-history config. A refresh fetches from offset zero and hands the first page to
 * OnDataRetrieved, adding a single no-results text row when nothing comes back. Loading more
 * fetches from the skip the base class passes and appends through OnMoreDataRetrieved without that
 * placeholder. Paging and stepping values from each server reply are copied into the result.
 */
using Talrolio.SDK;
using Talrolio.SDK.Models;
using System.Threading.Tasks;

namespace Talrolio.Native.ViewModel
{
    public class BillingHistoryViewModel : BaseDataListViewModel<BillingHistoryItem>
    {
        public BillingHistoryViewModel(IDataListViewModelView<BillingHistoryItem> view, FactionPublic faction, bool redemptions):base(view, nameof(BillingHistoryViewModel))
        {
            Faction = faction;
            Redemptions = redemptions;
        }
        #region Text

        /// <summary>
        /// The title follows the same flag that selects the data source.
        /// </summary>
        public string Text_Title => Redemptions ? Text_RedemptionHistory : Text_EarningHistory;

        public string Text_EarningHistory => TalrolioApp.GetLocalizedText(I18NToken.EarningHistory, "Earning History");

        public string Text_RedemptionHistory => TalrolioApp.GetLocalizedText(I18NToken.RedemptionHistory, "Redemption History");
        #endregion

        #region Properties

        /// <summary>
        /// Read from AppConfig on every access rather than stored.
        /// </summary>
        public override int ScrollThresholdCount { get { return this.TalrolioApp.AppConfig.BillingHistory.ScrollThresholdCount; } }
        public override int ScrollThresholdSize { get { return this.TalrolioApp.AppConfig.BillingHistory.ScrollThresholdSize; } }
        public int PageSize { get { return this.TalrolioApp.AppConfig.BillingHistory.PageSize; } }
        public FactionPublic Faction { get; set; }

        public bool Redemptions { get; set; }

        #endregion

        #region Methods

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return this.ExecuteMethodAsync(nameof(PerformRefreshData), async () =>
            {
                ListResult<BillingHistoryItem> data = new ListResult<BillingHistoryItem> { success = true, items = new System.Collections.Generic.List<BillingHistoryItem>() };
                if (Redemptions)
                {
                    // A missing principal_id is sent as its type's default value; both branches
                    // request PageSize items starting at offset 0.
                    var redemptions = await this.TalrolioApp.PrincipalRedemptionsGetForPrincipalAsync(Faction.faction_id, this.Faction.principal_id.GetValueOrDefault(), 0, PageSize);
                    data.paging = redemptions.paging;
                    data.stepping = redemptions.stepping;
                    foreach (var item in redemptions.items)
                    {
                        data.items.Add(new BillingHistoryItem { token = "redemption", Redemption = item });
                    }
                }
                else
                {
                    var earnings = await this.TalrolioApp.PrincipalEarningsGetForPrincipalAsync(Faction.faction_id, this.Faction.principal_id.GetValueOrDefault(), 0, PageSize);
                    data.paging = earnings.paging;
                    data.stepping = earnings.stepping;
                    foreach (var item in earnings.items)
                    {
                        data.items.Add(new BillingHistoryItem { token = "earning", Earning = item });
                    }
                }
                // Placeholder row so an empty history still shows a message. Only the refresh adds
                // it, so an empty later page appends nothing.
                if (data.items.Count == 0)
                {
                    data.items.Add(new BillingHistoryItem { token = "text", text = Text_General_NoResultsFound });
                }
                this.OnDataRetrieved(requestToken, data);
            });
        }

        /// <summary>
        /// Same fetch as the refresh but starting at skip. For example, skip 20 with PageSize 20
        /// asks for items 21 to 40.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return this.ExecuteMethodAsync(nameof(PerformRefreshData), async () =>
            {
                ListResult<BillingHistoryItem> data = new ListResult<BillingHistoryItem> { success = true, items = new System.Collections.Generic.List<BillingHistoryItem>() };
                if (Redemptions)
                {
                    var redemptions = await this.TalrolioApp.PrincipalRedemptionsGetForPrincipalAsync(Faction.faction_id, this.Faction.principal_id.GetValueOrDefault(), skip, PageSize);
                    data.paging = redemptions.paging;
                    data.stepping = redemptions.stepping;
                    foreach (var item in redemptions.items)
                    {
                        data.items.Add(new BillingHistoryItem { token = "redemption", Redemption = item });
                    }
                }
                else
                {
                    var earnings = await this.TalrolioApp.PrincipalEarningsGetForPrincipalAsync(Faction.faction_id, this.Faction.principal_id.GetValueOrDefault(), skip, PageSize);
                    data.paging = earnings.paging;
                    data.stepping = earnings.stepping;
                    foreach (var item in earnings.items)
                    {
                        data.items.Add(new BillingHistoryItem { token = "earning", Earning = item });
                    }
                }
                this.OnMoreDataRetrieved(requestToken, data);
            });
        }
        #endregion
    }
    #region Subtypes
    /// <summary>
    /// One history row. token "redemption" or "earning" says which of the two alternative
    /// properties is set, and "text" rows carry only text.
    /// </summary>
    public class BillingHistoryItem : SDKModel
    {
        public BillingHistoryItem()
        {
            
        }
        public string token { get; set; }

        public string text { get; set; }

        // Alternative
        public PrincipalRedemption Redemption { get; set; }

        // Alternative
        public PrincipalEarning Earning { get; set; }
    }
    #endregion
}
