/*
 * Shows every item of an occasion for one response, marked with that response's claims.
 * PerformRefreshData requests all items in one call and sets self_claim on items the response has
 * claimed. It clears the claim time and response id on items whose claim was removed, then
 * delivers the list. PerformGetMoreData never loads more.
 */
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Java.IO;
using Newtonsoft.Json;
using Plugin.InAppBilling;
using Plugin.Media;
using Realms;
using Suzy.SDK;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Talrolio.Native
{
    public class OccasionItemsViewModel : BaseDataListViewModel<OccasionItem>
    {
        public const string TOKEN_TEXT = "text";

        /// <summary>
        /// The item query uses Response.occasion_id, not the Occasion passed here, which only
        /// supplies the title's item name.
        /// </summary>
        public OccasionItemsViewModel(IDataListViewModelView<OccasionItem> view, FactionPublic faction, Occasion occasion, OccasionResponse response) : base(view, "OccasionItemsViewModel")
        {
            Faction = faction;
            Occasion = occasion;
            Response = response;
        }

 
        public string Text_Title
        {
            get
            {
                // {0} is filled with the occasion's item_name.
                var format = TalrolioApp.GetLocalizedText(I18NToken.VIEW_OCCASION_ITEMS_PROMPT, "Select {0}");
                return string.Format(format, Occasion.item_name);
            }
        }

        public FactionPublic Faction { get; set; }

        public OccasionResponse Response { get; set; }

        public Occasion Occasion { get; set; }


        public override int ScrollThresholdCount
        {
            get
            {
                return TalrolioApp.AppConfig.OccasionItems.ScrollThresholdCount;
            }
        }

        public override int ScrollThresholdSize
        {
            get
            {
                return TalrolioApp.AppConfig.OccasionItems.ScrollThresholdSize;
            }
        }


        public override void Start()
        {

            ExecuteMethod(nameof(Start), () =>
            {
                base.Start();
            });

        }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteMethodAsync(nameof(PerformRefreshData), async () =>
            {
                try
                {
                    // Skip 0 with int.MaxValue as the count asks for the whole list at once, which
                    // is why no further pages are fetched.
                    var data = await TalrolioApp.OccasionItemGetForOccasionAsync(Faction.faction_id, Response.occasion_id, 0, int.MaxValue);

                    // When the call reports no success, OnDataRetrieved is not called.
                    if (data.success)
                    {
                        foreach (var item in data.items)
                        {
                            // A match only sets self_claim; an item absent from claimed_items
                            // keeps whatever self_claim value came back from the call.
                            var match = Response.claimed_items.FirstOrDefault(x => x.occasion_item_id == item.occasion_item_id);

                            if (match != null)
                                item.self_claim = true;

                            // removed_claims may be null, in which case no claim data is cleared.
                            if (Response.removed_claims != null)
                            {
                                // Matching is by item id, so only the item whose claim was
                                // removed loses its claim time and response id.
                                match = Response.removed_claims.FirstOrDefault(x => x.occasion_item_id == item.occasion_item_id);

                                if (match != null)
                                {
                                    item.claimed_utc = null;
                                    item.claim_occasion_response_id = null;
                                }
                            }
                        }

                        OnDataRetrieved(requestToken, true, data);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the request or from the marking loop are logged with an
                    // empty message and not rethrown.
                    LogError(ex, "");
                }
            });

        }

        /// <summary>
        /// Returns an already completed task, since the refresh has loaded every item.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            // never needs to retrieve more
            return Task.FromResult(false);
        }

    }
}
