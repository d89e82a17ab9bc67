/*
 * Shows a group's calendar-subscription instructions and a link the member can copy. OnCreate
 * reads the group from the route, then fills in the title and three instruction paragraphs. Next
 * it ensures the group account in the background and shows the view model's WebCal URL once that
 * finishes. The copy button puts the link text currently shown onto the clipboard and confirms
 * with a short toast.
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
    public class OccasionSyncActivity : BaseActivity, IViewModelView
    {
        public OccasionSyncActivity() : base(nameof(OccasionSyncActivity)) { }

        public class RouteInfo
        {
            public FactionPublic Faction { get; set; }
        }

        public static RouteInfo CreateRoute(FactionPublic faction) => new RouteInfo { Faction = faction };

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);
        protected TextView lblLink => GetControl<TextView>(Resource.Id.lblLink);
        protected Button btnCopy => GetControl<Button>(Resource.Id.btnCopy);

        public RouteInfo Route { get; set; }
        public OccasionSyncViewModel ViewModel { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                Route = this.GetRoute<RouteInfo>();
                ViewModel = new OccasionSyncViewModel(this, Route.Faction);
                SetContentView(Resource.Layout.activity_occasion_sync);
                lblTitle.Text = ViewModel.Text_Title;
                // The three texts are joined with blank lines between them, using the
                // Android-specific text for the second one.
                lblText.Text = string.Join("\n\n", ViewModel.Text_Bullet0, ViewModel.Text_Bullet1Android, ViewModel.Text_Bullet2);
                // This runs without being awaited, so the rest of OnCreate continues and the link
                // appears later on the UI thread.
                ExecuteMethodAsync("EnsureFactionAccount", async () =>
                {
                    await ViewModel.EnsureFactionAccount(null);
                    RunOnUiThread(() => lblLink.Text = ViewModel.WebCalUrl);
                });
                btnCopy.Text = ViewModel.Text_CopyToClipboard;
                btnCopy.Click += (sender, e) =>
                {
                    var clipboard = (ClipboardManager)GetSystemService(ClipboardService);
                    // Copies whatever the label shows, so a tap before the URL arrives copies the
                    // label's current text.
                    clipboard.PrimaryClip = ClipData.NewPlainText(ViewModel.Text_Title, lblLink.Text);
                    Toast.MakeText(this, ViewModel.Text_CopiedToClipboard, ToastLength.Short).Show();
                };
                btnBack.Click += (sender, e) => OnBackPressed();
                ViewModel.Start();
            });
        }
    }
}
