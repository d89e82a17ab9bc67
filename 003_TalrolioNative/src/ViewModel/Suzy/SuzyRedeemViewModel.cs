/*
 * Builds and submits a redemption of one offer for the current Suzy account. SetSuzyOffer must run
 * first: it stores the offer and creates the unsent Redemption that RedeemOffer later sends.
 * RedeemOffer then copies the returned account faction into the shared SurveyManager. The
 * remaining members are localized labels for the confirm, success and status text.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Surveys;
using Suzy.SDK;
using Suzy.SDK.Models;

namespace Talrolio.Native.ViewModel.Suzy {
	public class SuzyRedeemViewModel : BaseViewModel {
		public SuzyRedeemViewModel (IViewModelView view, SurveyManager manager)
			: base (view, "SuzyRedeemViewModel") {
			SurveyManager = manager;
		}

		public string Text_RedeemSuccess => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Success, "Redemption submitted successfully. You can see the status by tapping 'Redemptions' from the bottom of the main screen");
        public string Text_Dismiss => TalrolioApp.GetLocalizedText(I18NToken.Dismiss, "Dismiss");
        public string Text_ConfirmTitle => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Confirm, "Spend your credits?");
        public string Text_ConfirmMessage => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Warning, "Redeeming this item will consume the necessary credits and cannot be cancelled, are you sure you want to redeem this item?");
        public string Text_Confirm_NotYet => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Confirm_NotYet, "Not Yet");
        public string Text_Confirm_Spend => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Confirm_Yes, "Spend Credits");
        public string Text_Close => TalrolioApp.GetLocalizedText(I18NToken.Close, "Close");
        public string Text_Redeem => TalrolioApp.GetLocalizedText(I18NToken.Redeem, "Redeem");
        public string Text_Header => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Header, "Redeem Credits");
        public string Text_Eligible => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Eligible, "Eligible");
        public string Text_NotEnough => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_NotEnough, "Not Enough");
        public string Text_Instructions => TalrolioApp.GetLocalizedText(I18NToken.Suzy_Redeem_Instructions, "Instructions");
        public string Text_CreditsLong => TalrolioApp.GetLocalizedText(I18NToken.Credits_Long, "Credits");
        public string Text_Status => TalrolioApp.GetLocalizedText(I18NToken.Status, "Status");

        /// <summary>
        /// SurveyManager must be set before SetSuzyOffer or RedeemOffer, since both read its
        /// faction_id.
        /// </summary>
        public SurveyManager SurveyManager { get; set; }

		public SuzyRedemption Redemption { get; set; } //unsent redemption... different than response/status below

		public SuzyOffer SuzyOffer { get; protected set; }
		/// <summary>
		/// Dereferences suzyOffer and SurveyManager.SuzyAccount, so both must be non-null. Calling
		/// it again discards the earlier Redemption and makes a new one with a new id.
		/// </summary>
		public void SetSuzyOffer (  SuzyOffer suzyOffer ) {
			// The redemption id is a fresh Guid, and redeemed_utc is taken now, when the offer is
			// chosen rather than when RedeemOffer sends it.
			ExecuteMethod( "SetSuzyOffer", ( ) => {
				SuzyOffer = suzyOffer;
				// The account id comes from suzy_account_id here, matching the redemptions list,
				// which queries by suzy_account_id.
				Redemption = new SuzyRedemption { 
					suzy_redemption_id = Guid.NewGuid(), 
					suzy_account_id = SurveyManager.SuzyAccount.suzy_account_id,
					faction_id = SurveyManager.faction_id,
					suzy_offer_id = suzyOffer.suzy_offer_id,
					redeemed_utc = DateTime.UtcNow,
					suzy_offer = suzyOffer
				};
			} );
		}



		/// <summary>
		/// Sends the pending Redemption under the manager's faction id and returns the response to
		/// the caller unchanged, whether or not it carries an item.
		/// </summary>
		public Task<ItemResult<SuzyAccountFaction>> RedeemOffer() {
			return ExecuteFunctionAsync<ItemResult<SuzyAccountFaction>>( "RedeemOffer", async ( ) => {
				var response = await TalrolioApp.SuzyRedeemOffer(SurveyManager.faction_id, Redemption );
				// Only a response with an item updates SurveyManager; otherwise the manager's
				// stored account faction is left as it was.
				if(response.item != null) {
					//save for this offerwall
					SurveyManager.ReplaceSuzyAccountFaction(response.item);
				}

				return response;
			} );
		}
	}
}
