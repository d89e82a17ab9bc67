/*
 * Supplies the missions screen with localized labels and holds the SurveyManager it reads account
 * data from. The labels cover credit totals, redemptions, question types and the empty, loading
 * and missing-account states. None of them is cached, and the class keeps no other state.
 */
using System.Diagnostics.Contracts;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Surveys;
using Suzy.SDK;

namespace Talrolio.Native.ViewModel.Suzy {
	/*
	This view model communicates with the SuzyAccount object on the SurveyManager
	Handling state/updates within that object versus here so it stays consistent with the rest of the app
	*/

	public class SuzyMissionsViewModel : BaseViewModel {
		/// <summary>
		/// The base constructor runs before the manager is stored, so anything the base does during
		/// construction sees SurveyManager as null.
		/// </summary>
		public SuzyMissionsViewModel (IViewModelView view, SurveyManager manager)
			: base (view, "SuzyMissionsViewModel") {
			SurveyManager = manager;
		}

		/// <summary>
		/// Each label is an expression-bodied property, so GetLocalizedText runs on every read with
		/// the token and the English text passed beside it.
		/// </summary>
		public string Text_CreditsEarned => TalrolioApp.GetLocalizedText(I18NToken.TotalEarned, "total earned:");
        public string Text_Redemptions => TalrolioApp.GetLocalizedText(I18NToken.Redemptions, "Redemptions");
        public string Text_CreditsAvailable => TalrolioApp.GetLocalizedText(I18NToken.CreditsAvailable, "credits available:");
        public string Text_CreditsShort => TalrolioApp.GetLocalizedText(I18NToken.Credits_Short, "cr");
        public string Text_CreditsLong => TalrolioApp.GetLocalizedText(I18NToken.Credits_Long, "Credits");
        //survey
        public string Text_MultipleChoice => TalrolioApp.GetLocalizedText( I18NToken.MultipleChoice, "Multiple Choice");
        public string Text_OpenEnded => TalrolioApp.GetLocalizedText(I18NToken.OpenEnded, "Open Ended");
        public string Text_Scale => TalrolioApp.GetLocalizedText(I18NToken.Scale, "Scale");
        public string Text_Rank => TalrolioApp.GetLocalizedText(I18NToken.Rank, "Rank");
        public string Text_Questions => TalrolioApp.GetLocalizedText(I18NToken.Questions, "Questions");


        /// <summary>
        /// These three messages cover the empty list, the pending fetch and an account that has not
        /// loaded.
        /// </summary>
        public string Text_NoMissionsAvailable => TalrolioApp.GetLocalizedText(I18NToken.NoMissionsAvailable, "There are no opportunities available at this time. Check back in a bit!");
        public string Text_MissionsLoading => TalrolioApp.GetLocalizedText(I18NToken.MissionsLoading, "Checking for opportunities. Please allow a few moments.");
		public string Text_NoAccountAvailable => TalrolioApp.GetLocalizedText(I18NToken.NoAccountAvailable, "Your account has not yet loaded. Please allow a few moments. If this persists, please contact support.");

        public SurveyManager SurveyManager { get; set; }
	}
}
