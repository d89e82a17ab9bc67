/*
 * Pages through the current account's Suzy redemptions for the list screen. The base list class
 * decides when to refresh or load more. PerformRefreshData fetches from offset zero and routes
 * results to OnDataRetrieved, while PerformGetMoreData fetches from the given skip and routes to
 * OnMoreDataRetrieved. Page size and scroll thresholds come from the Redemptions section of the
 * app config. An empty first page is replaced by a single text row.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Surveys;
using Suzy.SDK;

namespace Talrolio.Native.ViewModel.Suzy {
	public class SuzyRedemptionsViewModel : BaseDataListViewModel<SuzyRedemption> {

		/// <summary>
		/// Marks placeholder rows, so they can be told apart from real redemptions by comparing
		/// ui_token.
		/// </summary>
		public const string TOKEN_TEXT = "text";
		public SuzyRedemptionsViewModel (IDataListViewModelView<SuzyRedemption> view, SurveyManager surveyManager)
			: base (view, "SuzyRedemptionsViewModel") {
			SurveyManager = surveyManager;
		}

		public string Text_Header => TalrolioApp.GetLocalizedText(I18NToken.RedemptionHistory, "Redemption History");
		public string Text_Close => TalrolioApp.GetLocalizedText(I18NToken.Close, "Close");
        public string Text_NoRedemptions => TalrolioApp.GetLocalizedText(I18NToken.NoRedemptions, "No redemptions found. Earn credits and start redeeming!");
        public string Text_StatusFail => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Status_Failed, "Failed");
        public string Text_StatusSuccess => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Status_Success, "Complete");
        public string Text_StatusProcessing => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Status_Processing, "Processing");
        public string Text_StatusPreparing => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Status_Preparing, "Preparing");
        public string Text_StatusUnknown => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Status_Unknown, "Unknown");
        public string Text_CreditsLong => TalrolioApp.GetLocalizedText(I18NToken.Credits_Long, "Credits");
        public string Text_Status => TalrolioApp.GetLocalizedText(I18NToken.Status, "Status");
		public string Text_Remarks => TalrolioApp.GetLocalizedText(I18NToken.Remarks, "Remarks");
		public string Text_SubmittedFormat => TalrolioApp.GetLocalizedText(I18NToken.Format_Submitted, "Submitted: {0}");

        public SurveyManager SurveyManager { get; set; }

		/// <summary>
		/// Both thresholds are read from config on every access, so a config change takes effect on
		/// the next read.
		/// </summary>
		public override int ScrollThresholdCount => TalrolioApp.AppConfig.Redemptions.ScrollThresholdCount;
		public override int ScrollThresholdSize => TalrolioApp.AppConfig.Redemptions.ScrollThresholdSize;

		public bool IncludeArchived { get; protected set; }


		public override void Start() {
			ExecuteMethod( "Start", ( ) => {
				base.Start();
			} );
		}

		/// <summary>
		/// Both fetches read SurveyManager.SuzyAccount.suzy_account_id, so the account must be
		/// loaded before a refresh.
		/// </summary>
		protected override Task PerformRefreshData (RequestToken requestToken, bool force) {
			return ExecuteFunction<Task<bool>>( "PerformRefreshData", () => {
				return TalrolioApp.SuzyRedemptionGetAsync(requestToken, SurveyManager.faction_id, SurveyManager.SuzyAccount.suzy_account_id, 0, TalrolioApp.AppConfig.Redemptions.PageSize, OnDataRetrieved);
			} );
		}

		protected override Task PerformGetMoreData ( RequestToken requestToken, int skip ) {
			return ExecuteFunction<Task<bool>>( "PerformGetMoreData", () => {
				return TalrolioApp.SuzyRedemptionGetAsync(requestToken, SurveyManager.faction_id, SurveyManager.SuzyAccount.suzy_account_id, skip, TalrolioApp.AppConfig.Redemptions.PageSize, OnMoreDataRetrieved);
			} );
		}

		protected override void OnDataRetrieved ( RequestToken requestToken, ListResult<SuzyRedemption> data ) {
			ExecuteMethod( "OnDataRetrieved", ( ) => {
				// The items are copied into a new list, so adding the placeholder never changes
				// the list held by data.
				var result = new ListResult<SuzyRedemption> {
					paging = data.paging,
					stepping = data.stepping,
					items = new List<SuzyRedemption> ( data.items )
				};
				// For example, a first page with zero items reaches the base as a one-item list
				// whose notes_public holds the no-redemptions message.
				if(result.items.Count == 0 ) {
					result.items.Add(new SuzyRedemption
					{
						ui_token = TOKEN_TEXT,
						notes_public = Text_NoRedemptions
					});
				}

				base.OnDataRetrieved(requestToken, result);
			} );
		}

		protected override void OnMoreDataRetrieved ( RequestToken requestToken, bool isLiveData, ListResult<SuzyRedemption> data ) {
			ExecuteMethod("OnMoreDataRetrieved", ( ) => {
				// Later pages pass through untouched, so an empty later page adds no placeholder
				// row.
				base.OnMoreDataRetrieved(requestToken, isLiveData, data);
			} );
		}
	}
}
