using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Suzy.SDK.Models;
using Talrolio.Native.Surveys;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid.Activities.Suzy
{
    /// <summary>
    /// The rewards wall of a faction: the screen the engage tab's rewards button opens, which
    /// hosts the survey pages (opt-in, missions, a survey, redeeming, past redemptions) one at a
    /// time. Each page is made the first time it is shown, with its data set before its view, and
    /// kept for the next time; the pages share the faction's survey manager (SurveyManager.Recent,
    /// the one the group's screen started).
    /// </summary>
    [Activity(Label = TalrolioApplication.APP_LABEL, Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SuzyOfferwallActivity : BaseActivity
    {
        SuzyOptinFragment _optin;
        SuzyMissionsFragment _missions;
        SuzyActionFragment _action;
        SuzyRedeemFragment _redeem;
        SuzyRedemptionsFragment _redemptions;

        public SuzyOfferwallActivity() : base(nameof(SuzyOfferwallActivity))
        {
        }

        public static FactionPublic CreateRoute(FactionPublic faction) => faction;

        public SurveyManager SurveyManager => Surveys.SurveyManager.Recent;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.activity_offerwall);

                // A member whose survey account is not active yet fills the shared profile first.
                if (SurveyManager.AccountReady)
                    ShowMissions();
                else
                    ShowOptin();
            });
        }

        public void ShowOptin()
        {
            ExecuteMethod(nameof(ShowOptin), () => ShowPage(_optin = _optin ?? new SuzyOptinFragment { Offerwall = this }));
        }

        public void ShowMissions()
        {
            ExecuteMethod(nameof(ShowMissions), () => ShowPage(_missions = _missions ?? new SuzyMissionsFragment { Offerwall = this }));
        }

        public void ShowMission(MissionSlim mission)
        {
            ExecuteMethod(nameof(ShowMission), () =>
            {
                _action = _action ?? new SuzyActionFragment { Offerwall = this };
                _action.SetMission(mission);
                ShowPage(_action);
            });
        }

        public void ShowOffer(SuzyOffer offer)
        {
            ExecuteMethod(nameof(ShowOffer), () =>
            {
                _redeem = _redeem ?? new SuzyRedeemFragment { Offerwall = this };
                _redeem.SetSuzyOffer(offer);
                ShowPage(_redeem);
            });
        }

        public void ShowRedemptions()
        {
            ExecuteMethod(nameof(ShowRedemptions), () => ShowPage(_redemptions = _redemptions ?? new SuzyRedemptionsFragment { Offerwall = this }));
        }

        /// <summary>Shows the page in the wall's frame (adding it the first time) and hides the others.</summary>
        void ShowPage(BaseFragment page)
        {
            var transaction = SupportFragmentManager.BeginTransaction();
            foreach (var other in new List<BaseFragment> { _optin, _missions, _action, _redeem, _redemptions })
            {
                if (other != null && other != page && other.IsAdded)
                    transaction.Hide(other);
            }
            if (page.IsAdded)
                transaction.Show(page);
            else
                transaction.Add(Resource.Id.vwContent, page);
            transaction.CommitNow();
        }

        public void CloseWall()
        {
            ExecuteMethod(nameof(CloseWall), () => this.FinishWithAnimation(Resource.Animation.hold, Resource.Animation.activity_slide_down));
        }
    }
}
