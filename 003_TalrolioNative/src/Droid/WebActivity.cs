/*
 * Shows a web page under a title bar. The route is an IDPair whose id is the URL to load and whose
 * name is the title. JavaScript is enabled, and the back button first steps back through the page
 * history; it closes the screen only when there is no earlier page.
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
    public class WebActivity : BaseActivity
    {
        public WebActivity() : base(nameof(WebActivity)) { }

        /// <summary>
        /// Packs the URL into id and the title into name, the fields OnCreate reads back.
        /// </summary>
        public static IDPair CreateRoute(string url, string title) => new IDPair { id = url, name = title };

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected Android.Webkit.WebView wvContent => GetControl<Android.Webkit.WebView>(Resource.Id.wvContent);

        public IDPair Route { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                // With no route, an empty IDPair is used so Route itself is never null.
                Route = this.GetRoute<IDPair>() ?? new IDPair();
                SetContentView(Resource.Layout.activity_web);
                lblTitle.Text = Route.name;
                btnBack.Click += (sender, e) => OnBackPressed();
                wvContent.Settings.JavaScriptEnabled = true;
                wvContent.LoadUrl(Route.id);
            });
        }

        public override void OnBackPressed()
        {
            // Steps back inside the WebView first; the activity closes only when it has no earlier
            // page.
            if (wvContent.CanGoBack())
            {
                wvContent.GoBack();
                return;
            }
            base.OnBackPressed();
            // Applies the default transition once the activity is closing.
            this.OverridePendingTransitionDefault();
        }
    }
}
