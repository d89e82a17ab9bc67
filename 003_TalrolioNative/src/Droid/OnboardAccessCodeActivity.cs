/*
 * Takes an access code from the user, checks it through the view model, and redeems it behind a
 * loading HUD; on success it opens the dashboard. OnCreate has to build the view model before the
 * labels are filled, because every visible text is read from it. ProcessAppCode's return value
 * only says whether the redeem was started. The outcome of the redeem is shown later, as an alert,
 * a HUD error or a move to the dashboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    [Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardAccessCodeActivity : BaseActivity, IRegisterView
    {
        public OnboardAccessCodeActivity() : base(nameof(OnboardAccessCodeActivity)) { }

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected EditText txtCode => GetControl<EditText>(Resource.Id.txtCode);
        protected Button btnPrimary => GetControl<Button>(Resource.Id.btnPrimary);

        public RegisterViewModel ViewModel { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                // On this screen no code is known yet, so string.Empty goes in where the other
                // onboarding screens pass the code of the redeem they carry.
                ViewModel = new RegisterViewModel(this, string.Empty);
                SetContentView(Resource.Layout.activity_onboard_access_code);
                lblTitle.Text = ViewModel.Text_AccessCodeH2;
                txtCode.Hint = ViewModel.Text_AccessCodeWatermark;
                btnPrimary.Text = ViewModel.Text_Verify;
                // txtCode.Text is read at click time, so each press checks whatever is typed then.
                btnPrimary.Click += (sender, e) => ProcessAppCode(txtCode.Text);
                btnBack.Click += (sender, e) => OnBackPressed();
                ViewModel.Start();
            });
        }

        public bool ProcessAppCode(string code)
        {
            var error = ViewModel.ValidateAccessCode(code);
            // A non-empty message means the code failed the local check. The dialog's OK button
            // only closes it, and false is returned without any network call.
            if (!string.IsNullOrEmpty(error))
            {
                new AlertDialog.Builder(this).SetMessage(error).SetPositiveButton(ViewModel.Text_General_OK, (s, e) => { }).Show();
                return false;
            }
            ExecuteMethodAsync(nameof(ProcessAppCode), async () =>
            {
                HUD.Show(this, ViewModel.Text_General_Loading);
                // Only the trimmed code is sent, while the check above saw the text as typed.
                var result = await ViewModel.DoRedeemAccessCode(new FactionRegisterInput { code = code.Trim() });
                HUD.Dismiss();
                if (result.IsSuccess())
                {
                    // The activity start is posted to the UI thread whichever thread the await
                    // resumed on.
                    RunOnUiThread(() => this.StartActivity<DashboardActivity>(true, true));
                }
                else
                {
                    // Uses the result's own message when there is one, else the generic
                    // unable-to-submit text, with 2000 passed as the display time.
                    HUD.ShowErrorWithStatus(this, result.GetMessage(ViewModel.Text_General_UnableToSubmit), 2000);
                }
            }, ex => HUD.ShowErrorWithStatus(this, ex.Message, 2000));
            // true means only that the redeem was started, not that it succeeded.
            return true;
        }
    }
}
