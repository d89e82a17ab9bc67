using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// One event: its time, place and sections, the member's answer, and the actions to answer
    /// (attend or tentative opens the response screen; decline answers at once).
    /// </summary>
    [Activity(Label = TalrolioApplication.APP_LABEL, Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OccasionActivity : BaseActivity, IOccasionDetailView
    {
        public OccasionActivity() : base(nameof(OccasionActivity))
        {
        }

        public class RouteInfo
        {
            public FactionPublic Faction { get; set; }
            public Occasion Occasion { get; set; }
        }

        public static RouteInfo CreateRoute(FactionPublic faction, Occasion occasion)
        {
            return new RouteInfo
            {
                Faction = faction,
                Occasion = occasion
            };
        }

        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        const int REQUEST_RESPONSE = 85;

        public RouteInfo Route { get; set; }
        public OccasionDetailViewModel ViewModel { get; set; }
        public CoreArrayAdapter<OccasionUIModel> ListAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                Route = this.GetRoute<RouteInfo>();
                ViewModel = new OccasionDetailViewModel(this, Route.Faction, Route.Occasion);

                SetContentView(Resource.Layout.activity_occasion);

                lblTitle.Text = ViewModel.Text_Title;
                btnBack.Click += (sender, e) => this.FinishWithAnimation(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);

                ViewModel.Start();
            });
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.OverridePendingTransitionDefault(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        public void RenderOccasion()
        {
            ExecuteMethodOnMainThread(nameof(RenderOccasion), () =>
            {
                lblTitle.Text = ViewModel.Text_Title;
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<OccasionUIModel>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>Attending or tentative takes the member to the response screen (items, guests, note); a sent answer shows on return.</summary>
        public void NavigateToResponse(Occasion occasion)
        {
            ExecuteMethod(nameof(NavigateToResponse), () =>
            {
                var route = OccasionResponseActivity.CreateRoute(Route.Faction, occasion);
                this.StartActivityForResult<OccasionResponseActivity, OccasionResponseActivity.RouteInfo>(route, REQUEST_RESPONSE, true, Resource.Animation.slide_up, Resource.Animation.hold);
            });
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            ExecuteMethod(nameof(OnActivityResult), () =>
            {
                base.OnActivityResult(requestCode, resultCode, data);
                if (requestCode == REQUEST_RESPONSE && resultCode == Result.Ok)
                {
                    ViewModel.ReloadOccasion();
                }
            });
        }

        CoreCell<OccasionUIModel> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(CellCreate), () => (CoreCell<OccasionUIModel>)Activator.CreateInstance(CellGetType(position)));
        }

        Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () =>
            {
                var item = ViewModel.Data[position];
                switch (item.token)
                {
                    case OccasionUIToken.Info:
                        return typeof(CellOccasionDetailInfo);
                    case OccasionUIToken.Header:
                        return typeof(CellOccasionSectionHeader);
                    case OccasionUIToken.Section:
                        switch (item.Section?.kind)
                        {
                            case OccasionSectionKind.bullet_text:
                            case OccasionSectionKind.bullet_number:
                                return typeof(CellOccasionSectionTextBullet);
                            case OccasionSectionKind.image:
                            case OccasionSectionKind.video:
                                return typeof(CellOccasionSectionImage);
                            case OccasionSectionKind.button:
                                return typeof(CellOccasionSectionButton);
                            case OccasionSectionKind.header:
                                return typeof(CellOccasionSectionHeader);
                            default:
                                return typeof(CellOccasionSectionTextDetail);
                        }
                    default:
                        return typeof(CellOccasionSectionTextDetail);
                }
            });
        }
    }
}
