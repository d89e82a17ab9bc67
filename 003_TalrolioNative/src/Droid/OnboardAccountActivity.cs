/*
 * Last onboarding step: it takes the redeem result carried in from the identity screen, adds the
 * typed email and password, requires the terms box, validates, registers and then opens the
 * dashboard. Name fields and handle are not typed here; they come from the identity_info and
 * handle that the identity screen stored on the same RedeemResponse. ProcessAppCode exists only to
 * satisfy IRegisterView and always returns false here.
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
    public class OnboardAccountActivity : BaseActivity, IRegisterView
    {
        public OnboardAccountActivity() : base(nameof(OnboardAccountActivity)) { }

        /// <summary>
        /// The only thing carried between onboarding screens: the redeem result, which the screens
        /// read from and add to.
        /// </summary>
        public class RouteInfo
        {
            public RedeemResponse Redeem { get; set; }
        }

        public static RouteInfo CreateRoute(RedeemResponse redeem) => new RouteInfo { Redeem = redeem };

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected EditText txtEmail => GetControl<EditText>(Resource.Id.txtEmail);
        protected EditText txtPassword => GetControl<EditText>(Resource.Id.txtPassword);
        protected CheckBox chkTerms => GetControl<CheckBox>(Resource.Id.chkTerms);
        protected Button btnPrimary => GetControl<Button>(Resource.Id.btnPrimary);

        public RouteInfo Route { get; set; }
        public RegisterViewModel ViewModel { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                // With no route, an empty RedeemResponse is used so Route.Redeem is never null
                // below. Its code, faction_id and handle then stay at their defaults.
                Route = this.GetRoute<RouteInfo>() ?? new RouteInfo { Redeem = new RedeemResponse() };
                ViewModel = new RegisterViewModel(this, Route.Redeem.code);
                SetContentView(Resource.Layout.activity_onboard_account);
                lblTitle.Text = ViewModel.Text_CreateYourAccount;
                chkTerms.Text = ViewModel.Text_ByCreatingYouAgree;
                btnPrimary.Text = ViewModel.Text_CreateAccount;
                btnPrimary.Click += (sender, e) => DoCreate();
                btnBack.Click += (sender, e) => OnBackPressed();
                ViewModel.Start();
            });
        }

        /// <summary>
        /// Posts to the UI thread so DoCreate's async body can call it after an await. The OK
        /// button only closes the dialog.
        /// </summary>
        void Alert(string message) => RunOnUiThread(() => new AlertDialog.Builder(this).SetMessage(message).SetPositiveButton(ViewModel.Text_General_OK, (s, e) => { }).Show());

        void DoCreate()
        {
            ExecuteMethodAsync(nameof(DoCreate), async () =>
            {
                // If the route carries no identity, an empty AccountInfo leaves first, last and
                // display name null instead of throwing on them.
                var identity = Route.Redeem.identity_info ?? new AccountInfo();
                // The email is trimmed but the password is sent exactly as typed, spaces included.
                var input = new MemberRegisterInput
                {
                    faction_id = Route.Redeem.faction_id,
                    code = Route.Redeem.code,
                    email = txtEmail.Text?.Trim(),
                    password = txtPassword.Text,
                    first_name = identity.first_name,
                    last_name = identity.last_name,
                    name = identity.display_name,
                    handle = Route.Redeem.handle,
                };
                // The terms box is checked before validation, so an unticked box is reported even
                // when fields are also invalid. The input built above is then simply dropped.
                if (!chkTerms.Checked)
                {
                    Alert(ViewModel.Text_MustAcceptTerms);
                    return;
                }
                // A non-empty result is the message to show; nothing is sent.
                var error = ViewModel.Validate(input);
                if (!string.IsNullOrEmpty(error))
                {
                    Alert(error);
                    return;
                }
                HUD.Show(this, ViewModel.Text_Registering);
                // Registration goes through TalrolioApp directly. The view model is used here only
                // for its texts and its validation.
                var result = await TalrolioApp.RegisterAsyncSafe(input);
                // The HUD is dismissed before the result is read, so it closes on success and
                // failure alike.
                HUD.Dismiss();
                if (result.IsSuccess())
                {
                    RunOnUiThread(() => this.StartActivity<DashboardActivity>(true, true));
                }
                else
                {
                    // Shows the result's message, or the generic unable-to-submit text when it has
                    // none.
                    Alert(result.GetMessage(ViewModel.Text_General_UnableToSubmit));
                }
            });
        }

        public bool ProcessAppCode(string code) => false;
    }
}
