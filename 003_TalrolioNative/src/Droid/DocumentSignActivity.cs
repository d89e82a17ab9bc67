/*
 * Shows a web page for a faction's document to be signed or only viewed. The opener passes a route
 * as JSON: the faction ID, the page URL and a view-only flag. The flag only picks the localized
 * title, View or Sign. Going back always hands the opener an OK result, whatever happened on the
 * page.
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
    /// <summary>
    /// The screen is locked to portrait.
    /// </summary>
    [Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DocumentSignActivity : BaseActivity
    {
        public DocumentSignActivity() : base(nameof(DocumentSignActivity)) { }

        public class RouteInfo
        {
            public Guid FactionID { get; set; }
            public string Url { get; set; }
            public bool ViewOnly { get; set; }
        }

        /// <summary>
        /// viewOnly defaults to false, so a route made without it opens the screen titled Sign.
        /// </summary>
        public static RouteInfo CreateRoute(Guid faction_id, string url, bool viewOnly = false) => new RouteInfo { FactionID = faction_id, Url = url, ViewOnly = viewOnly };

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected Android.Webkit.WebView wvContent => GetControl<Android.Webkit.WebView>(Resource.Id.wvContent);

        public RouteInfo Route { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                // The route has to be read before the title and URL below are set from it.
                Route = this.GetRoute<RouteInfo>();
                SetContentView(Resource.Layout.activity_document_sign);
                lblTitle.Text = Route.ViewOnly
                    ? TalrolioApp.GetLocalizedText("Button_View", "View")
                    : TalrolioApp.GetLocalizedText("Button_Sign", "Sign");
                btnBack.Click += (sender, e) => OnBackPressed();
                // Scripts on the loaded page only run with JavaScript turned on.
                wvContent.Settings.JavaScriptEnabled = true;
                wvContent.LoadUrl(Route.Url);
            });
        }

        public override void OnBackPressed()
        {
            // The result is set before the base call finishes the screen, so the opener gets OK
            // both from the back key and from btnBack.
            SetResult(Result.Ok);
            base.OnBackPressed();
            // Runs after the base back handling, so it sets the transition for this screen's
            // closing.
            this.OverridePendingTransitionDefault();
        }
    }
}
