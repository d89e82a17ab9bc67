using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid.Activities.Suzy
{
    /// <summary>
    /// The rewards wall of a faction: the screen the engage tab's rewards button opens, which
    /// hosts the survey pages (opt-in, missions, a survey, redeeming, past redemptions).
    /// </summary>
    [Activity(Label = TalrolioApplication.APP_LABEL, Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SuzyOfferwallActivity : BaseActivity
    {
        public SuzyOfferwallActivity() : base(nameof(SuzyOfferwallActivity))
        {
        }

        public static FactionPublic CreateRoute(FactionPublic faction) => faction;

        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);

        public FactionPublic Faction { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                Faction = this.GetRoute<FactionPublic>();
                SetContentView(Resource.Layout.activity_offerwall);
                lblTitle.Text = Faction.display_name;
                btnBack.Click += (sender, e) => CloseWall();
            });
        }

        public void CloseWall()
        {
            ExecuteMethod(nameof(CloseWall), () => this.FinishWithAnimation(Resource.Animation.hold, Resource.Animation.activity_slide_down));
        }
    }
}
