/*
 * Shows a seat package's items split into a pending section and a completed section. The row list
 * reuses SeatPackageItem: rows built here and tagged with TOKEN_TEXT or TOKEN_HEADER carry the
 * description and the section titles, and they sit between the package's real items. Start binds
 * the package given at construction, and a forced refresh fetches the package by id with
 * PrepareAndBindData as the callback. Otherwise the cached Data is bound again. Each bind replaces
 * DataHelper and reports the result to the base class as live.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Shared.Models.Responses;

namespace Talrolio.Native
{
    public class PackageViewModel : BaseDataItemViewModel<SeatPackage, IDataItemViewModelView<SeatPackage>>
    {
        #region Tokens

        /// <summary>
        /// Values placed in ui_token on the description and header rows built in
        /// PrepareAndBindData.
        /// </summary>
        public const string TOKEN_HEADER = "header";
        public const string TOKEN_TEXT = "text";

        #endregion Tokens

        public PackageViewModel(IDataItemViewModelView<SeatPackage> view, FactionPublic factionPublic, SeatPackage seatPackage) : base(view, nameof(PackageViewModel))
        {
            Data = seatPackage;
            Faction = factionPublic;
            // DataHelper starts as an empty list, so the view never reads null before the first
            // bind.
            DataHelper = new List<SeatPackageItem>();
        }

        public string Text_Title => string.Format(TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DETAIL_TITLE, "{0} DETAIL"), Faction.naming.packageitem.ToUpper());
        public string Text_PendingDocuments => TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DETAIL_PENDING, "Pending").ToUpper();
        public string Text_CompletedDocuments => TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DETAIL_COMPLETE, "Completed").ToUpper();
        public string Text_You => TalrolioApp.GetLocalizedText(I18NToken.You, "You");

        public FactionPublic Faction { get; set; }

        public List<SeatPackageItem> DataHelper { get; set; }

        public override void Start()
        {
            ExecuteMethod("Start", () =>
            {
                SupressRefreshDataOnAppear = true;
                HasAppeared = true;
                // Binds the package passed to the constructor directly, after marking the view as
                // already shown.
                PrepareAndBindData(new ItemResult<SeatPackage>(Data));
            });
        }


        protected override Task PerformRefreshData(bool force)
        {
            return ExecuteFunction("PerformRefreshData", () =>
            {
                if (force)
                {
                    // The fetched result goes to PrepareAndBindData through the callback. The
                    // returned task is the fetch itself.
                    return TalrolioApp.SeatPackageGetAsync(Faction.faction_id, Data.seat_package_id, PrepareAndBindData);
                }
                else
                {
                    PrepareAndBindData(new ItemResult<SeatPackage>(Data));
                    // The bind has already happened synchronously, so a completed task is returned
                    // to meet the Task signature.
                    return Task.FromResult(true);
                }
            });
        }


        protected void PrepareAndBindData(ItemResult<SeatPackage> data)
        {
            ExecuteMethod("PrepareAndBindData", () =>
            {
                List<SeatPackageItem> pending = new List<SeatPackageItem>();
                List<SeatPackageItem> complete = new List<SeatPackageItem>();

                // data.item must be non-null. When its items list is null, neither section is
                // added and only the description row remains.
                if (data.item.items != null)
                {
                    foreach (SeatPackageItem packageItem in data.item.items)
                    {
                        // An item counts as complete when it is signed or has an ignored_utc time.
                        // For example, an unsigned item with ignored_utc set goes to the completed
                        // section.
                        if (packageItem.status == SignStatus.Signed || packageItem.ignored_utc != null)
                        {
                            complete.Add(packageItem);
                        }
                        else
                        {
                            pending.Add(packageItem);
                        }
                    }
                }

                var listHelper = new List<SeatPackageItem>();

                // The description row always comes first and is read from Data, not from the
                // result passed in.
                listHelper.Add(new SeatPackageItem() { ui_token = TOKEN_TEXT, ui_text = Data.package_description });

                if (pending.Count > 0)
                {
                    // A header is added only when its section has items. ui_complete tells the
                    // pending header (false) from the completed header (true).
                    listHelper.Add(new SeatPackageItem() { ui_token = TOKEN_HEADER, ui_text = Text_PendingDocuments, ui_complete = false });
                    listHelper.AddRange(pending);
                }

                if (complete.Count > 0)
                {
                    listHelper.Add(new SeatPackageItem() { ui_token = TOKEN_HEADER, ui_text = Text_CompletedDocuments, ui_complete = true });
                    listHelper.AddRange(complete);
                }

                DataHelper = listHelper;

                // Always reports the data as live, whether it came from a fetch or from the cached
                // Data.
                OnDataRetrieved(true, data);
            });
        }
    }
}
