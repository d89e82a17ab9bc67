/*
 * Builds the document dashboard for one faction. A refresh asks TalrolioApp for a dashboard page
 * sized from app config and passes OnDataRetrieved as the callback. OnDataRetrieved flattens the
 * pending packages, completed packages and history entries into one typed row list, DataHelper,
 * and then hands the result to the base class. Section titles come from localized strings, with
 * the faction's naming for package items put into their placeholders. Whenever data arrives, and
 * whenever the view comes back after its first appearance, the faction's notification value is
 * updated if its cached pending-documents count is above zero.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native
{

    public class DocumentsViewModel : BaseDataItemViewModel<SeatPackageDashboard, IDataItemViewModelView<SeatPackageDashboard>>
    {
        /// <summary>
        /// Faction must be non-null, because every Text_ property that formats a name and the
        /// refresh call both read it.
        /// </summary>
        public DocumentsViewModel(IDataItemViewModelView<SeatPackageDashboard> view, FactionPublic faction) : base(view, nameof(DocumentsViewModel))
        {
            Faction = faction;
        }

        /// <summary>
        /// Each Text_ property is rebuilt on every read. The default text here has no placeholder,
        /// so string.Format ignores the naming argument unless the localized text contains {0}.
        /// </summary>
        public string Text_ViewAllActivity => string.Format(TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DASHBOARD_VIEWALL_LINK_TITLE, "View All Activity"), Faction.naming.packageitem);
        public string Text_ViewAllCompleted => string.Format(TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DASHBOARD_VIEWALLCOMPLETE_LINK_TITLE, "View All Completed"), Faction.naming.packageitem);
        /// <summary>
        /// The section title is uppercased after formatting. For example, with packageitem
        /// "Agreement" it becomes "AGREEMENT ACTIVITY".
        /// </summary>
        public string Text_Document_Activity => string.Format(TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DASHBOARD_RECENT_ACTIVITY_TITLE, "{0} Activity"), Faction.naming.packageitem).ToUpper();
        public string Text_Document_Empty => TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DASHBOARD_EMPTY, "It looks like you don't have any documents to sign yet!");
        /// <summary>
        /// Uses the plural naming, packageitems, where most other titles use the singular.
        /// </summary>
        public string Text_CompletedDocuments => string.Format(TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DASHBOARD_COMPLETE, "Completed {0}"), Faction.naming.packageitems);
        public string Text_PendingDocuments => string.Format(TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DASHBOARD_PENDING, "Pending {0}"), Faction.naming.packageitems).ToUpper();
        /// <summary>
        /// Left unformatted here because GetStatusForItem passes it to SeatPackage.GetStatusText,
        /// which fills its two placeholders.
        /// </summary>
        public string Text_OfCompletedFormat => TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_STATUS_FORMAT, "{0} of {1} Completed");


        public FactionPublic Faction { get; set; }

        /// <summary>
        /// Rows for the view. It stays null until the first OnDataRetrieved, and each result
        /// replaces it with a new list rather than changing the old one.
        /// </summary>
        public List<UIEngageListItem> DataHelper { get; set; }

        protected override Task PerformRefreshData(bool force)
        {
            return ExecuteFunction("PerformRefreshData", () =>
            {
                // The force flag is passed through and the page size comes from
                // AppConfig.DocumentDashboard. Results reach OnDataRetrieved below rather than the
                // returned task.
                return TalrolioApp.DocumentDashboardGetAsync(Faction.faction_id, null, force, TalrolioApp.AppConfig.DocumentDashboard.PageSize, OnDataRetrieved);
            });
        }

        public override void Start()
        {
            ExecuteMethod("Start", () =>
            {
                base.Start();
            });
        }

        protected override void OnDataRetrieved(bool live_data, ItemResult<SeatPackageDashboard> data)
        {
            ExecuteMethod("OnDataRetrieved", () =>
            {
                // Runs on every result, both live and non-live, before any rows are built.
                ClearNotificationIfNeeded();
                var helper = new List<UIEngageListItem>();

                // The pending section is the only one that ends with a footer row: one header,
                // then one row per pending package, then the footer.
                if (data != null && data.item != null && data.item.pending != null && data.item.pending.Count > 0)
                {
                    helper.Add(new UIEngageListItem() { kind = UIEngageListItem.Kind.pending_header, text = Text_PendingDocuments });

                    foreach (SeatPackage seatPackage in data.item.pending)
                    {
                        helper.Add(new UIEngageListItem() { kind = UIEngageListItem.Kind.pending_document, seat_package = seatPackage });
                    }

                    helper.Add(new UIEngageListItem() { kind = UIEngageListItem.Kind.footer });
                }

                // The completed section is skipped when complete is null or its items list is
                // empty. For example, 2 completed packages give 3 rows: a header and two
                // complete_document rows.
                if (data != null && data.item != null && data.item.complete != null && data.item.complete.items.Count > 0)
                {
                    helper.Add(new UIEngageListItem() { kind = UIEngageListItem.Kind.complete_header, text = Text_CompletedDocuments });

                    foreach (SeatPackage seatPackage in data.item.complete.items)
                    {
                        // Sets the flag on the received package object itself, so the row carries
                        // complete = true without needing its section.
                        seatPackage.complete = true;
                        helper.Add(new UIEngageListItem() { kind = UIEngageListItem.Kind.complete_document, seat_package = seatPackage });
                    }
                }

                if (data != null && data.item != null && data.item.history != null && data.item.history.items.Count > 0)
                {
                    helper.Add(new UIEngageListItem() { kind = UIEngageListItem.Kind.activity_header, text = Text_Document_Activity });

                    foreach (DocumentHistory history in data.item.history.items)
                    {
                        helper.Add(new UIEngageListItem() { kind = UIEngageListItem.Kind.activity_item, history = history });
                    }

                    // The "view all" row is added only when the history's stepping reports more
                    // entries. It comes after every history row.
                    if (data.item.history.stepping.more)
                    {
                        helper.Add(new UIEngageListItem() { kind = UIEngageListItem.Kind.activity_viewall });
                    }
                }

                // If data is null, or all three sections are missing or empty, the list holds
                // exactly one text row with the empty-dashboard message.
                if (helper.Count == 0)
                {
                    helper.Add(new UIEngageListItem() { kind = UIEngageListItem.Kind.text, text = Text_Document_Empty });
                }

                DataHelper = helper;
                // DataHelper is assigned before the base call, so anything the base class notifies
                // already sees the new rows.
                base.OnDataRetrieved(live_data, data);
            });
        }

        public void ClearNotificationIfNeeded()
        {
            ExecuteMethodOrSkip("ClearNotificationIfNeeded", () =>
            {
                // Reads the cached notification result for this faction. The update is made only
                // when that cache shows pending documents, with an updater that returns true.
                if (TalrolioApp.NotificationResultCacheGet(Faction.faction_id).documents_pending > 0)
                {
                    TalrolioApp.NotificationInputUpdateValue(Faction.faction_id, (input, output) => true);
                }
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod("OnAppear", () =>
            {
                // On the first appearance the notification is not touched here, since
                // OnDataRetrieved clears it once data arrives. It is only handled again on later
                // appearances.
                if (HasAppeared)
                {
                    ClearNotificationIfNeeded();
                }
                base.OnAppear();
            });
        }

        #region Data

        /// <summary>
        /// Reads history.paging, while OnDataRetrieved uses history.stepping. For example,
        /// current_page 2 of total_pages 3 gives true, and 3 of 3 gives false. A null Data, history
        /// or paging gives false.
        /// </summary>
        public bool HasMoreHistoryData
        {
            get
            {
                if (Data != null && Data.history != null && Data.history.paging != null)
                {
                    return Data.history.paging.current_page < Data.history.paging.total_pages;
                }

                return false;
            }
        }

        public string GetStatusForItem(SeatPackage data)
        {
            return ExecuteFunction("GetStatusForItem", () =>
            {
                // Passes the unformatted "of completed" text to the package, which builds the
                // status string.
                return data.GetStatusText(Text_OfCompletedFormat);
            });
        }

        #endregion Data
    }

}
