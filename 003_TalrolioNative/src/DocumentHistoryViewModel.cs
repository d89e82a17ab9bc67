/*
 * Shows a paged list of document history entries for one faction, optionally narrowed to one seat
 * package item. The constructor stores the faction and the optional item id, and both loading
 * paths read them to choose one of two SDK queries. A refresh always starts at offset 0 and passes
 * its page to OnDataRetrieved. A load-more starts at the skip offset it is given and passes its
 * page to OnMoreDataRetrieved, so the two paths differ only in start offset and callback. Page
 * size and scroll thresholds come from the DocumentHistory section of the app configuration.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native
{
    public class DocumentHistoryViewModel : BaseDataListViewModel<DocumentHistory>
    {
        public DocumentHistoryViewModel(IDataListViewModelView<DocumentHistory> view, FactionPublic faction, Guid? seat_package_item_id) : base(view, "DocumentHistoryViewModel")
        {
            Faction = faction;
            this.seat_package_item_id = seat_package_item_id;
        }

        public string Text_Title
        {
            get
            {
                // The template has a single {0} slot, which is filled with the faction's own word
                // for a package item. For example, the fallback "{0} Activity" with the naming
                // "Seat" becomes "SEAT ACTIVITY" once ToUpper is applied.
                string text = TalrolioApp.GetLocalizedText(I18NToken.view_document_artifact_history_placeholder, "{0} Activity");
                return string.Format(text, Faction.naming.packageitem).ToUpper();
            }
        }

        public FactionPublic Faction { get; set; }

        /// <summary>
        /// When this is null, history is requested for the whole faction. When it is set, only that
        /// item's history is requested. Both loading methods check it again on every call, so
        /// changing it between loads switches the query.
        /// </summary>
        public Guid? seat_package_item_id { get; set; }

        /// <summary>
        /// Both thresholds are read from AppConfig each time the getter runs, not cached, so they
        /// always reflect the current configuration.
        /// </summary>
        public override Int32 ScrollThresholdCount
        {
            get
            {
                return TalrolioApp.AppConfig.DocumentHistory.ScrollThresholdCount;
            }
        }

        public override Int32 ScrollThresholdSize
        {
            get
            {
                return TalrolioApp.AppConfig.DocumentHistory.ScrollThresholdSize;
            }
        }

        /// <summary>
        /// Loads the first page at offset 0 with the configured PageSize. The force flag is not
        /// consulted here.
        /// </summary>
        protected override async Task PerformRefreshData(RequestToken requestToken, Boolean force)
        {
            await ExecuteFunction(nameof(PerformRefreshData),
                () =>
            {
                if (seat_package_item_id.HasValue)
                {
                    // Value is read only after the HasValue check above, so it cannot throw here.
                    return TalrolioApp.DocumentHistoryGetForSeatPackageItemAsync(requestToken,
                                                                              Faction.faction_id,
                                                                              seat_package_item_id.Value,
                                                                              0,
                                                                              TalrolioApp.AppConfig.DocumentHistory.PageSize,
                                                                              delegate (RequestToken _sum_rt, ListResult<DocumentHistory> _sum_ret)
                                                                              {
                                                                                  // Success callback
                                                                                  OnDataRetrieved(_sum_rt, _sum_ret);
                                                                              });
                }
                else
                {
                    // The faction-wide query takes the same offset, size and callback as the item
                    // query, just without the item id.
                    return TalrolioApp.DocumentHistoryGetForFactionAsync(requestToken,
                                                                      Faction.faction_id,
                                                                      0,
                                                                      TalrolioApp.AppConfig.DocumentHistory.PageSize,
                                                                      delegate (RequestToken _sum_rt, ListResult<DocumentHistory> _sum_ret)
                                                                      {
                                                                          // Success callback
                                                                          OnDataRetrieved(_sum_rt, _sum_ret);
                                                                      });
                }
            });
        }

        /// <summary>
        /// Uses the same query choice and page size as the refresh, but starts at skip and routes
        /// the page to OnMoreDataRetrieved instead of OnDataRetrieved.
        /// </summary>
        protected override async Task PerformGetMoreData(RequestToken requestToken, Int32 skip)
        {
            await ExecuteFunction(nameof(PerformRefreshData),
                () =>
            {
                if (seat_package_item_id.HasValue)
                {
                    return TalrolioApp.DocumentHistoryGetForSeatPackageItemAsync(requestToken,
                                                                              Faction.faction_id,
                                                                              seat_package_item_id.Value,
                                                                              skip,
                                                                              TalrolioApp.AppConfig.DocumentHistory.PageSize,
                                                                              delegate (RequestToken _sum_rt, ListResult<DocumentHistory> _sum_ret)
                                                                              {
                                                                                  // Success callback
                                                                                  OnMoreDataRetrieved(_sum_rt, _sum_ret);
                                                                              });
                }
                else
                {
                    return TalrolioApp.DocumentHistoryGetForFactionAsync(requestToken,
                                                                      Faction.faction_id,
                                                                      skip,
                                                                      TalrolioApp.AppConfig.DocumentHistory.PageSize,
                                                                      delegate (RequestToken _sum_rt, ListResult<DocumentHistory> _sum_ret)
                                                                      {
                                                                          // Success callback
                                                                          OnMoreDataRetrieved(_sum_rt, _sum_ret);
                                                                      });
                }
            });
        }
    }
}
