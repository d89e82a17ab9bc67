/*
 * One map tab of a group. It builds a maps view model for the faction, with a content type picked
 * from the tab's map type. When the view model calls BindMapData, the tab shows the map's title
 * and lists its points as coordinate rows. The faction, position and type are set only by the
 * three-argument constructor.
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
using Talrolio.Native.ViewModel;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    public class MapFragment : BaseFragment, IMapViewModelView
    {
        readonly FactionPublic _faction;
        readonly TalrolioViewModel.MapType _type;

        public MapFragment() : base(nameof(MapFragment)) { }

        public MapFragment(FactionPublic faction, int position, int type) : base(nameof(MapFragment))
        {
            _faction = faction;
            Position = position;
            _type = (TalrolioViewModel.MapType)type;
        }

        public int Position { get; }
        public MapsViewModel ViewModel { get; set; }

        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        /// <summary>
        /// Givers maps to Map_1, Locations maps to Map_2, and any other type maps to Map_3.
        /// </summary>
        static UIContentType ContentType(TalrolioViewModel.MapType type) =>
            type == TalrolioViewModel.MapType.Givers ? UIContentType.Map_1 : type == TalrolioViewModel.MapType.Locations ? UIContentType.Map_2 : UIContentType.Map_3;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () => inflater.Inflate(Resource.Layout.fragment_map, null));
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);
                // The view model is built only once the view exists, so its callbacks can reach
                // lblTitle and lvData.
                ViewModel = new MapsViewModel(this, _faction, ContentType(_type));
                ViewModel.Start();
            });
        }

        public void BindMapData()
        {
            ExecuteMethodOnMainThread(nameof(BindMapData), () =>
            {
                // A missing map config leaves the title null.
                lblTitle.Text = ViewModel.MapConfig?.Text;
                // A missing map info or a null points list shows an empty list.
                var points = ViewModel.MapInfo?.points ?? new List<MapPointInfo>();
                lvData.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1,
                    points.Select(p => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}, {1:0.0000}", p.la, p.ln)).ToList());
            });
        }
    }
}
