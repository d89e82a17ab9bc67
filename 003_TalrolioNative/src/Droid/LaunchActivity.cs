using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Talrolio.Native.App;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// The app's entry: waits for the app to finish starting, then opens the dashboard when an
    /// account is signed in, else the onboarding screen. A push's data and a deep link are handed
    /// on as "initValues".
    /// </summary>
    [Activity(Label = TalrolioApplication.APP_LABEL, MainLauncher = true, NoHistory = true, Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "zenvirio")]
    public class LaunchActivity : BaseActivity
    {
        public const string DEEP_LINK = "deeplink";

        public LaunchActivity() : base(nameof(LaunchActivity))
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ExecuteMethodAsync(nameof(OnCreate), async () =>
            {
                await ((TalrolioApp)TalrolioApp).Initialization;

                var initValues = this.GetInitialBundle() ?? (Intent.Extras != null ? new Bundle(Intent.Extras) : new Bundle());
                if (Intent.Data != null)
                {
                    initValues.PutString(DEEP_LINK, Intent.DataString);
                }

                if (TalrolioApp.CurrentAccount != null)
                {
                    this.StartActivity<DashboardActivity>(true, initValues);
                }
                else
                {
                    this.StartActivity<OnboardIntroActivity>(true, initValues);
                }
            });
        }
    }
}
