/*
 * Middle onboarding step. It collects first name, last name and handle, prefilled with the handle
 * from the redeem result, and validates them asynchronously against the route's faction. Only when
 * that passes does it write them onto the carried RedeemResponse and pass that same object on to
 * OnboardAccountActivity, which reads identity_info and handle from it. Validation messages and
 * navigation both run on the UI thread after the await.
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
    public class OnboardIdentityActivity : BaseActivity, IRegisterView
    {
        public OnboardIdentityActivity() : base(nameof(OnboardIdentityActivity)) { }

        public class RouteInfo
        {
            public RedeemResponse Redeem { get; set; }
        }

        public static RouteInfo CreateRoute(RedeemResponse redeem) => new RouteInfo { Redeem = redeem };

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected EditText txtFirstName => GetControl<EditText>(Resource.Id.txtFirstName);
        protected EditText txtLastName => GetControl<EditText>(Resource.Id.txtLastName);
        protected EditText txtHandle => GetControl<EditText>(Resource.Id.txtHandle);
        protected Button btnPrimary => GetControl<Button>(Resource.Id.btnPrimary);

        public RouteInfo Route { get; set; }
        public RegisterViewModel ViewModel { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                // With no route, an empty RedeemResponse is used so Route.Redeem is never null;
                // handle, code and faction_id then stay at their defaults.
                Route = this.GetRoute<RouteInfo>() ?? new RouteInfo { Redeem = new RedeemResponse() };
                ViewModel = new RegisterViewModel(this, Route.Redeem.code);
                SetContentView(Resource.Layout.activity_onboard_identity);
                lblTitle.Text = ViewModel.Text_IdentityHeader;
                txtFirstName.Hint = ViewModel.Text_FirstNameWatermark;
                txtLastName.Hint = ViewModel.Text_LastNameWatermark;
                txtHandle.Hint = ViewModel.Text_AliasWatermark;
                // Prefills the handle carried in the redeem result. When the user returns to this
                // screen later, it shows whatever was saved on Route.Redeem.
                txtHandle.Text = Route.Redeem.handle;
                btnPrimary.Text = ViewModel.Text_Next;
                btnPrimary.Click += (sender, e) => DoNext();
                btnBack.Click += (sender, e) => OnBackPressed();
                ViewModel.Start();
            });
        }

        void DoNext()
        {
            ExecuteMethodAsync(nameof(DoNext), async () =>
            {
                // The display name joins the raw texts and trims only the ends. For example, "
                // Ann" and "Lee " give " Ann Lee " and then "Ann Lee", and inner spaces are kept.
                // A null first name gives " Lee" and then "Lee". Unlike the name, first_name stays
                // null when its text is null.
                var input = new MemberRegisterInput
                {
                    faction_id = Route.Redeem.faction_id,
                    code = Route.Redeem.code,
                    first_name = txtFirstName.Text?.Trim(),
                    last_name = txtLastName.Text?.Trim(),
                    name = (txtFirstName.Text + " " + txtLastName.Text).Trim(),
                    handle = RegisterViewModel.CleanHandle(txtHandle.Text),
                };
                // Validation is awaited off the UI thread; everything after it is posted back to
                // the UI thread because it shows dialogs and starts an activity.
                var error = await ViewModel.ValidateIdentityAsync(input, Route.Redeem.faction_id);
                RunOnUiThread(() =>
                {
                    if (!string.IsNullOrEmpty(error))
                    {
                        new AlertDialog.Builder(this).SetMessage(error).SetPositiveButton(ViewModel.Text_General_OK, (s, e) => { }).Show();
                        return;
                    }
                    // Written only after validation passes, so a rejected entry leaves the carried
                    // redeem result unchanged.
                    Route.Redeem.handle = input.handle;
                    Route.Redeem.identity_info = new AccountInfo { first_name = input.first_name, last_name = input.last_name, display_name = input.name };
                    // Passes the same RedeemResponse object, now holding the handle and identity,
                    // with a pull-from-right animation in and a fade-out.
                    this.StartActivity<OnboardAccountActivity, OnboardAccountActivity.RouteInfo>(OnboardAccountActivity.CreateRoute(Route.Redeem), false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
                });
            });
        }

        /// <summary>
        /// This screen takes no codes; it is present only for IRegisterView and always returns
        /// false.
        /// </summary>
        public bool ProcessAppCode(string code) => false;
    }
}
