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
    public class AboutActivity : BaseActivity
    {
        public AboutActivity() : base(nameof(AboutActivity)) { }

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                // The note comes from the route this activity was opened with and is read before
                // the layout is set.
                var note = this.GetRoute<string>();
                SetContentView(Resource.Layout.activity_about);
                lblTitle.Text = CoreAssumptions.INTERNAL_APP_NAME;
                var version = typeof(AboutActivity).Assembly.GetName().Version?.ToString();
                lblText.Text = string.Join("\n", new[] { version, CoreAssumptions.COPYRIGHT, note }.Where(s => !string.IsNullOrEmpty(s)));
                btnBack.Click += (sender, e) => OnBackPressed();
            });
        }
    }
}
