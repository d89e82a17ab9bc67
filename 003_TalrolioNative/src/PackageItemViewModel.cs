/*
 * Shows one signing item, starting from the SigningInfo given at construction. PrepareData turns a
 * result into rows: an agreement header, one row per signer, at most one colored status message,
 * an action row and a legal notice, all stored in DataHelper. Start sets
 * SupressRefreshDataOnAppear and HasAppeared and then binds the given data without a network call.
 * With HasAppeared set, OnAppear calls DoRefreshData on each appearance. A forced refresh asks for
 * a notification count update, fetches fresh SigningInfo for the same seat package item, and
 * rebuilds only on success, while exceptions are logged. PartialSigned is recomputed on every
 * PrepareData and both selects the yellow message and is exposed to the view.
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
    public class PackageItemViewModel : BaseDataItemViewModel<SigningInfo, IDataItemViewModelView<SigningInfo>>
    {
        /// <summary>
        /// Data is set here so that Start, the refresh and Text_WarningMissing_Description can read
        /// it before any fetch. DataHelper starts empty rather than null.
        /// </summary>
        public PackageItemViewModel(IDataItemViewModelView<SigningInfo> view, FactionPublic factionPublic, SigningInfo signingInfo) : base(view, nameof(PackageItemViewModel))
        {
            Data = signingInfo;
            Faction = factionPublic;
            DataHelper = new List<UIPackageListItem>();
        }

        public string Text_UnableToFindInstance => string.Format(TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DETAIL_UNABLE_TO_FIND_INSTANCE, "Unable to retrieve your version of the {0}. Please try using the email option."), Faction.naming.packageitem);
        public string Text_Signer => TalrolioApp.GetLocalizedText(I18NToken.SIGNING_LABEL_SIGNER, "Signer").ToUpper();
        public string Text_Status => TalrolioApp.GetLocalizedText(I18NToken.SIGNING_LABEL_STATUS, "Status").ToUpper();
        public string Text_Name => TalrolioApp.GetLocalizedText(I18NToken.SIGNING_LABEL_NAME, "Name").ToUpper();
        public string Text_Description => TalrolioApp.GetLocalizedText(I18NToken.SIGNING_LABEL_DESCRIPTION, "Description").ToUpper();
        public string Text_ProcessingSignature => TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_SIGN_SUCCESS, "Processing Signature.");
        public string Text_WarningComplete_Header => string.Format(TalrolioApp.GetLocalizedText(I18NToken.SIGNING_WARNING_COMPLETE_HEADER, "{0} Complete"), Faction.naming.packageitem);
        public string Text_WarningComplete_Description => string.Format(TalrolioApp.GetLocalizedText(I18NToken.SIGNING_WARNING_COMPLETE_DESCRIPTION, "Great Job! All parties have signed this {0}"), Faction.naming.packageitem);
        /// <summary>
        /// The default header has no placeholder, so the naming argument only matters if the
        /// localized text contains {0}.
        /// </summary>
        public string Text_WarningPartial_Header => string.Format(TalrolioApp.GetLocalizedText(I18NToken.SIGNING_WARNING_PARTIAL_HEADER, "Partially Signed"), Faction.naming.packageitem);
        public string Text_WarningPartial_Description => string.Format(TalrolioApp.GetLocalizedText(I18NToken.SIGNING_WARNING_PARTIAL_DESCRIPTION, "All parties must sign this {0} before it can be completed"), Faction.naming.packageitem);
        public string Text_WarningMissing_Header => TalrolioApp.GetLocalizedText(I18NToken.SIGNING_WARNING_MISSING_HEADER, "Signer Missing");
        /// <summary>
        /// The arguments are ordered so that {0} is the item name and {1} is signers_required. For
        /// example, "Agreement" and 2 give "2 signers must be available to sign this Agreement."
        /// </summary>
        public string Text_WarningMissing_Description => string.Format(TalrolioApp.GetLocalizedText(I18NToken.SIGNING_WARNING_MISSING_DESCRIPTION, "{1} signers must be available to sign this {0}."), Faction.naming.packageitem, Data.signers_required);
        public string Text_ViewSigned => string.Format(TalrolioApp.GetLocalizedText(I18NToken.SIGNING_BUTTON_VIEW_SIGNED, "View Signed {0}"), Faction.naming.packageitem).ToUpper();
        public string Text_ViewOrSign => TalrolioApp.GetLocalizedText(I18NToken.SIGNING_BUTTON_VIEW_OR_SIGN, "View Or Sign").ToUpper();
        public string Text_EmailAgain => TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DETAIL_ACTION_EMAIL_AGAIN, "Email Again").ToUpper();
        public string Text_EmailForLater => TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_DETAIL_ACTION_EMAIL_LATER, "Email To Sign").ToUpper();
        public string Text_EmailSent => string.Format(TalrolioApp.GetLocalizedText(I18NToken.DOCUMENT_SIGN_SUCCESS_EMAIL_SENT, "An e-mail has been sent to all parties that still need to sign this {0}."), Faction.naming.packageitem);
        /// <summary>
        /// Only the item name is uppercased before it is inserted. The rest of the localized text
        /// keeps its own casing.
        /// </summary>
        public string Text_TopTitle => string.Format(TalrolioApp.GetLocalizedText(I18NToken.SIGNING_SCREEN_HEADER_TITLE, "{0} SIGNING"), Faction.naming.packageitem.ToUpper());
        public string Text_SubTitle => string.Format(TalrolioApp.GetLocalizedText(I18NToken.SIGNING_SCREEN_HEADER_SUBTITLE, "SIGN {0}"), Faction.naming.packageitem.ToUpper());
        /// <summary>
        /// The fallback text comes from AppConfig rather than a literal, so it follows
        /// configuration when the token has no translation.
        /// </summary>
        public string Text_LegalNotice => TalrolioApp.GetLocalizedText(I18NToken.SIGNING_LEGAL_NOTICE, TalrolioApp.AppConfig.AgreementLegalText);

        public FactionPublic Faction { get; set; }
        public bool PartialSigned { get; set; }
        /// <summary>
        /// Read from AppConfig on each access rather than cached in this view model.
        /// </summary>
        public int SuccessDelayMilliseconds => TalrolioApp.AppConfig.SuccessDelayMilliseconds;



        public List<UIPackageListItem> DataHelper { get; set; }


        public override void OnAppear()
        {
            ExecuteMethod("OnAppear", () =>
            {

                if (HasAppeared)
                {
                    DoRefreshData();
                }
                base.OnAppear();
            });
        }

        public override void Start()
        {
            ExecuteMethod("Start", () =>
            {
                // Both flags are set before binding, so the view model counts as already shown
                // once Start has run.
                SupressRefreshDataOnAppear = true;
                HasAppeared = true;
                // Wraps the constructor's SigningInfo in an ItemResult, so Start and non-forced
                // refreshes share the same path as fetched data.
                PrepareData(new ItemResult<SigningInfo>(Data));
            });
        }

        protected override Task PerformRefreshData(bool force)
        {
            return ExecuteMethodAsync("PerformRefreshData", async () =>
            {
                if (force)
                {
                    // The notification count update is called and not awaited, so it does not hold
                    // up the fetch below.
                    TalrolioApp.UpdateNotificationCountParallel(Faction.faction_id);
                    try
                    {
                        // The item id comes from the current Data, so Data must hold a
                        // seat_package_item.
                        var data = await TalrolioApp.GetSigningInfoUnsafeAsync(Faction.faction_id, Data.seat_package_item.seat_package_item_id);
                        // When the result is not a success, neither the rows nor PartialSigned
                        // change and OnDataRetrieved is not called.
                        if (data.IsSuccess())
                        {
                            PrepareData(data);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are logged and not rethrown, so the returned task still
                        // completes normally.
                        LogError(ex);
                    }
                }
                else
                {
                    // A non-forced refresh rebuilds the rows from the SigningInfo already held,
                    // with no network call.
                    PrepareData(new ItemResult<SigningInfo>(Data));
                }
            });
        }


        protected void PrepareData(ItemResult<SigningInfo> data)
        {
            ExecuteMethod("PrepareData", () =>
            {
                var partialCount = 0;
                // PartialSigned is counted from the given result, falling back to Data, the item
                // given at construction, when the result has no item.
                var signingSource = data.item ?? Data;
                foreach (DocumentSigner signer in signingSource.seat_package_item.signers)
                {
                    if (signer.status == SignStatus.Signed)
                    {
                        partialCount++;
                    }
                }

                // True only when some but not all signers have signed. For example, 1 of 3 gives
                // true, while 0 of 3 and 3 of 3 give false. No signers gives false.
                PartialSigned = partialCount > 0 && partialCount != signingSource.seat_package_item.signers.Count;

                var listsList = new List<UIPackageListItem>();

                // When the result has no item, PartialSigned has already been updated from Data
                // above, but the rows stay as they were and OnDataRetrieved is not called.
                if (data.item != null)
                {
                    //Agreement
                    listsList.Add(new UIPackageListItem()
                    {
                        ui_kind = UIPackageListItem.Kind.agreement_header,
                        seat_package_item = data.item.seat_package_item,
                    });

                    foreach (DocumentSigner signer in data.item.seat_package_item.signers)
                    {
                        listsList.Add(new UIPackageListItem()
                        {
                            ui_kind = UIPackageListItem.Kind.signer,
                            signer = signer
                        });
                    }

                    // At most one status row is added, checked in order: fully signed (green)
                    // first, then a missing signer (red), then partial (yellow). When nothing is
                    // signed and no signer is missing, there is no status row.
                    if (data.item.seat_package_item.status == SignStatus.Signed)
                    {
                        //All are signed
                        listsList.Add(new UIPackageListItem()
                        {
                            ui_kind = UIPackageListItem.Kind.status_message,
                            ui_color = CoreAssumptions.COLOR_Green,
                            ui_title = Text_WarningComplete_Header,
                            ui_text = Text_WarningComplete_Description,
                        });
                    }
                    else if (data.item.missing_signer)
                    {
                        //Missing signer
                        listsList.Add(new UIPackageListItem()
                        {
                            ui_kind = UIPackageListItem.Kind.status_message,
                            ui_color = CoreAssumptions.COLOR_Red,
                            ui_title = Text_WarningMissing_Header,
                            ui_text = Text_WarningMissing_Description,
                        });
                    }
                    else if (PartialSigned)
                    {
                        //Some are signed
                        listsList.Add(new UIPackageListItem()
                        {
                            ui_kind = UIPackageListItem.Kind.status_message,
                            ui_color = CoreAssumptions.COLOR_Yellow,
                            ui_title = Text_WarningPartial_Header,
                            ui_text = Text_WarningPartial_Description
                        });
                    }

                    //Signing Method

                    listsList.Add(new UIPackageListItem()
                    {
                        ui_kind = UIPackageListItem.Kind.action,
                        signing_info = data.item,
                        seat_package_item = data.item.seat_package_item,
                    });

                    //Legal Notice
                    listsList.Add(new UIPackageListItem()
                    {
                        ui_kind = UIPackageListItem.Kind.legal,
                        ui_text = Text_LegalNotice,
                    });

                    // The rows are assigned before OnDataRetrieved, so the base class and view see
                    // the new list when they are notified.
                    DataHelper = listsList;
                    // Uses the single-argument OnDataRetrieved, with no live-data flag.
                    OnDataRetrieved(data);

                }
            });
        }
    }
}
