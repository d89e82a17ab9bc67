/*
 * Fills the reward list from fixed rows instead of fetched data. A refresh always produces a
 * status row followed by an available row, and get-more yields false. RewardItem is the list's row
 * model, carrying only a text value.
 */
using System.Collections.Generic;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using System.Threading.Tasks;

namespace Talrolio.Native
{
    public class RewardViewModel : BaseDataListViewModel<RewardItem>
    {
        public const string TOKEN_TEXT = "text";

        public const string TOKEN_STATUS = "status";
        public const string TOKEN_AVAILABLE = "available";

        public RewardViewModel(IDataListViewModelView<RewardItem> view, FactionPublic faction) :
               base(view, "RewardViewModel")
        {
            this.Faction = faction;
        }

        public FactionPublic Faction { get; set; }

        public override int ScrollThresholdCount
        {
            // These thresholds are fixed numbers, unlike the other lists, which read theirs from
            // AppConfig.
            get { return 30; }
        }

        public override int ScrollThresholdSize
        {
            get { return 300; }
        }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                ListResult<RewardItem> result = new ListResult<RewardItem>();
                result.items = new List<RewardItem>();
                // The rows hold only their tags, so the view decides what each one shows, in this
                // order: status, then available.
                result.items.Add(new RewardItem { ui_tag = TOKEN_STATUS });
                result.items.Add(new RewardItem { ui_tag = TOKEN_AVAILABLE });

                // No paging or stepping is set on the result before it is handed to the base list.
                this.OnDataRetrieved(requestToken, result);
                return Task.FromResult(true);
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                // Returns false because the refresh produced the whole list.
                return Task.FromResult(false);
            });
        }
    }

    public class RewardItem : SDKModel
    {
        public RewardItem()
        {
        }

        public string text { get; set; }
    }
}
