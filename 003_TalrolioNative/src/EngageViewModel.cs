/*
 * Loads one faction's seat dashboard and turns its pending documents into a flat list of rows for
 * the engage screen. PerformRefreshData requests the dashboard for Faction with the configured
 * page size and passes OnDataRetrieved as the callback. OnDataRetrieved rebuilds DataHelper as a
 * header, one row per pending document and a footer, or as a single message row when nothing is
 * pending, and only then calls the base handler. Faction is set in the constructor because the
 * text getters and the refresh read it.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Talrolio.Native.Caching;

namespace Talrolio.Native
{
    public class EngageViewModel : BaseDataItemViewModel<SeatDashboard, IDataItemViewModelView<SeatDashboard>>
    {
        public EngageViewModel(IDataItemViewModelView<SeatDashboard> view, FactionPublic faction) : base(view, "TalrolioViewModel")
        {
            Faction = faction;
            DataHelper = new List<UIEngageListItem>();
        }

        #region i18n

        public string Text_CompletedEveryting
        {
            get
            {
                string textValue = TalrolioApp.GetLocalizedText(I18NToken.ItLooksLikeYouve, "It looks like you've done all the work assigned to you. Does it feel as good as it looks?");
                // string.Format fills any {0} with the faction's packageitems name; the default
                // text has no placeholder, so it comes back unchanged.
                return string.Format(textValue, Faction.naming.packageitems);
            }
        }

        public string Text_PendingDocuments
        {
            get
            {
                string textValue = TalrolioApp.GetLocalizedText(I18NToken.PendingItems, "Pending {0}");
                return string.Format(textValue, Faction.naming.packageitems);
            }
        }

        public string Text_CompletedDocuments
        {
            get
            {
                string textValue = TalrolioApp.GetLocalizedText(I18NToken.CompletedItems, "Completed {0}");
                return string.Format(textValue, Faction.naming.packageitems);
            }
        }

        public string Text_OfCompletedFormat
        {
            // Returned unfilled; GetStatusForItem hands it to SeatPackage.GetStatusText, which
            // supplies the two values.
            get { return TalrolioApp.GetLocalizedText(I18NToken.OfCompleted, "{0} of {1} Completed"); }
        }

        #endregion

        #region properties

        public FactionPublic Faction { get; set; }
        /// <summary>
        /// Starts empty and is replaced with a new list on each retrieval rather than modified in
        /// place.
        /// </summary>
        public List<UIEngageListItem> DataHelper { get; set; }
        #endregion

        protected override Task PerformRefreshData(bool force)
        {
            return ExecuteFunction<Task<bool>>("PerformRefreshData", () => {
            // The force flag is passed straight through, and OnDataRetrieved is the callback that
            // receives the result.
            return TalrolioApp.FactionDashboardGetAsync(Faction.faction_id, null, force, TalrolioApp.AppConfig.FactionDashboard.PageSize, OnDataRetrieved, null);
            }, null, false);
        }

        public override void Start()
        {
            ExecuteMethod("Start", () =>
            {
                base.Start();
            }, null, false);
        }

        /// <summary>
        /// Handler for when data has been retrieved
        /// </summary>
        /// <param name="live_data"><c>true</c>, if real data was retrieved, <c>false</c> if not.</param>
        /// <param name="data">Results.</param>
        protected override void OnDataRetrieved(bool live_data, ItemResult<SeatDashboard> data)
        {
            ExecuteMethod("OnDataRetrieved", () =>
            {
                List<UIEngageListItem> results = new List<UIEngageListItem>();

                // A null result, a null item, a null list or an empty list all skip the pending
                // section, which leaves the completed message as the only row.
                if ((data != null) && (data.item != null) && (data.item.pending_documents != null) && (data.item.pending_documents.Count > 0))
                {
                    results.Add(new UIEngageListItem { kind = UIEngageListItem.Kind.pending_header, text = Text_PendingDocuments });

                    foreach (SeatPackage doc in data.item.pending_documents)
                    {
                        results.Add(new UIEngageListItem { kind = UIEngageListItem.Kind.pending_document, seat_package = doc });
                    }

                    results.Add(new UIEngageListItem { kind = UIEngageListItem.Kind.footer });
                }

                if (results.Count == 0)
                {
                    results.Add(new UIEngageListItem { kind = UIEngageListItem.Kind.text, text = Text_CompletedEveryting });
                }

                // Assigned before the base handler runs, so anything that handler triggers reads
                // the new rows instead of the previous list.
                DataHelper = results;
                base.OnDataRetrieved(live_data, data);

            }, null, false);
        }

        public string GetStatusForItem(SeatPackage data)
        {
            return ExecuteFunction<string>("GetStatusForItem", () => {
            return data.GetStatusText(Text_OfCompletedFormat);
            }, null, false);
        }
    }
}
