/*
 * Shows a program's sections as a list, starting in OnCreate, which reads the route (faction and
 * program), builds a ProgramDetailViewModel with this activity as its view, sets the layout and
 * header, and then starts the view model. BindData and AddData fill the list from ViewModel.Data,
 * creating the adapter on first use and swapping its data afterwards. CellCreate and CellGetType
 * pick a cell class per row by the same rules. EnsurePermission and OnRequestPermissionsResult
 * share _permissionCallback to hold back an action until storage permissions are granted.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.App;
using AndroidX.SwipeRefreshLayout.Widget;
using Talrolio.SDK.Models;
using Android.Content;
using Android.Widget;
using Android.Views;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    [Activity(Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio")]
    public class ProgramDetailActivity : BaseActivity, IDataListViewModelView<ProgramSection>
    {
        /// <summary>
        /// Carries the faction and program that OnCreate reads back through GetRoute and hands to
        /// the view model.
        /// </summary>
        public class RouteInfo
        {
            public FactionPublic Faction { get; set; }
            public Program Program { get; set; }
        }

        public ProgramDetailActivity()
            : base("ProgramDetailActivity")
        {
        }

        public const int REQUEST_ASSIGNMENTS = 181;

        /// <summary>
        /// Request code for the permission request; OnRequestPermissionsResult acts only on results
        /// carrying this code.
        /// </summary>
        int _permissionRequestStorage = 126;

        /// <summary>
        /// Builds the route object that OnCreate later reads back.
        /// </summary>
        public static RouteInfo CreateRoute(FactionPublic faction, Program program)
        {
            return new RouteInfo() { Faction = faction, Program = program };
        }

        public RouteInfo Route { get; set; }

        public ProgramDetailViewModel ViewModel { get; set; }

        /// <summary>
        /// These properties call GetControl with a resource id from the ProgramDetail layout, so
        /// they are used only after SetContentView in OnCreate.
        /// </summary>
        protected TextView btnClose { get { return this.GetControl<TextView>(Resource.Id.btnClose); } }
        protected TextView lblHeader { get { return this.GetControl<TextView>(Resource.Id.lblHeader); } }
        protected ListView lvData { get { return this.GetControl<ListView>(Resource.Id.lvData); } }

        public CoreArrayAdapter<ProgramSection> ListAdapter { get; set; }

        /// <summary>
        /// Action deferred by EnsurePermission until storage access is granted; null when nothing
        /// is waiting.
        /// </summary>
        Action _permissionCallback = null;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            this.ExecuteMethod("OnCreate", delegate
            {
                base.OnCreate(savedInstanceState);

                // The route is read first because its faction and program are constructor
                // arguments of the view model.
                this.Route = this.GetRoute<RouteInfo>();

                this.ViewModel = new ProgramDetailViewModel(this, this.Route.Faction, this.Route.Program);

                // The layout must be set before btnClose and lblHeader are touched, since both
                // look up views in it.
                this.SetContentView(Resource.Layout.ProgramDetail);

                this.btnClose.Click += btnClose_Click;

                lblHeader.Text = this.ViewModel.Text_Title;

                // Start is called last, once the layout, close handler and header are in place.
                this.ViewModel.Start();
            });
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();

            // Applies the default transition after the back navigation has been handled.
            this.OverridePendingTransitionDefault();
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            this.ExecuteMethod("btnClose_Click", delegate
            {
                this.FinishWithAnimation();
            });
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            this.ExecuteMethod("OnActivityResult", delegate
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Cancelled results are ignored, whatever the request code; an OK result closes
                // this screen as well when the returned intent asks for it.
                if (resultCode == Result.Canceled)
                {
                }
                else if (resultCode == Result.Ok)
                {
                    if (data.GetResultShouldFinish())
                    {
                        this.Finish();
                    }
                }
            });
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            this.ExecuteMethod("OnRequestPermissionsResult", delegate
            {
                if (requestCode == _permissionRequestStorage)
                {
                    // The action runs when both storage permissions are granted, whatever the
                    // camera result; if the user denies, the callback stays pending until the
                    // next call replaces or clears it.
                    if (this.CheckCallingOrSelfPermission(Manifest.Permission.WriteExternalStorage) == Permission.Granted && this.CheckCallingOrSelfPermission(Manifest.Permission.ReadExternalStorage) == Permission.Granted)
                    {
                        ExecuteMethodOnMainThread("OnRequestPermissionsResult", delegate
                        {
                            // The callback is copied and cleared before it runs, so it runs once
                            // even if it calls EnsurePermission again and stores a new one.
                            var save = _permissionCallback;
                            _permissionCallback = null;
                            save?.Invoke();
                        });
                    }
                }
            });
        }

        /// <summary>
        /// The data argument and live_data are not used; the list always shows ViewModel.Data, so
        /// the first call creates and attaches the adapter and later calls replace its items and
        /// refresh.
        /// </summary>
        public void BindData(bool live_data, List<ProgramSection> data)
        {
            this.ExecuteMethodOnMainThread("BindData", delegate
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<ProgramSection>(this, this, this.ViewModel.Data, CellCreate, CellGetType);
                    this.lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(this.ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>
        /// Handled exactly like BindData: appended items appear because the whole of ViewModel.Data
        /// is rebound, not just the new list.
        /// </summary>
        public void AddData(List<ProgramSection> data)
        {
            this.ExecuteMethodOnMainThread("AddData", delegate
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<ProgramSection>(this, this, this.ViewModel.Data, CellCreate, CellGetType);
                    this.lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(this.ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>
        /// Refresh and load-more state changes have no visible effect on this screen.
        /// </summary>
        public void OnDataRefreshing(bool refreshing)
        {
        }

        public void OnDataGettingMore(bool gettingMore)
        {
        }

        /// <summary>
        /// The ui_action flag is checked before kind, so a row with ui_action set and kind header
        /// still gets CellProgramAction; a kind outside the five listed gives null.
        /// </summary>
        CoreCell<ProgramSection> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return this.ExecuteFunction<CoreCell<ProgramSection>>("CellCreate", delegate
            {
                var d = this.ViewModel.Data[position];
                if (d.ui_action)
                {
                    return new CellProgramAction();
                }
                switch (d.kind)
                {
                    case ProgramSectionKind.text:
                        return new CellProgramTextDetail();
                    case ProgramSectionKind.bullet_text:
                        return new CellProgramTextBullet();
                    case ProgramSectionKind.button:
                        return new CellProgramButton();
                    case ProgramSectionKind.header:
                        return new CellProgramHeader();
                    case ProgramSectionKind.image:
                        return new CellProgramImage();
                }

                return null;
            });
        }

        /// <summary>
        /// Mirrors the mapping in CellCreate; a change to one needs the same change in the other so
        /// each row's type matches the cell built for it.
        /// </summary>
        Type CellGetType(int position)
        {
            return this.ExecuteFunction<Type>("CellGetType", delegate
            {
                var d = this.ViewModel.Data[position];
                if (d.ui_action)
                {
                    return typeof(CellProgramAction);
                }
                switch (d.kind)
                {
                    case ProgramSectionKind.text:
                        return typeof(CellProgramTextDetail);
                    case ProgramSectionKind.bullet_text:
                        return typeof(CellProgramTextBullet);
                    case ProgramSectionKind.button:
                        return typeof(CellProgramButton);
                    case ProgramSectionKind.header:
                        return typeof(CellProgramHeader);
                    case ProgramSectionKind.image:
                        return typeof(CellProgramImage);
                }

                return null;
            });
        }

        /// <summary>
        /// Returns true at once when both storage permissions are held, clearing any pending
        /// callback without running the action, so the caller runs it. Otherwise it stores the
        /// action, asks for permissions and returns false; the action then runs from
        /// OnRequestPermissionsResult if storage is granted. A second call while waiting replaces
        /// the first action.
        /// </summary>
        public bool EnsurePermission(Action action)
        {
            return this.ExecuteFunction<bool>("EnsurePermission", delegate
            {
                // Storage permission has not been granted.
                if (this.CheckCallingOrSelfPermission(Manifest.Permission.WriteExternalStorage) != Permission.Granted || this.CheckCallingOrSelfPermission(Manifest.Permission.ReadExternalStorage) != Permission.Granted)
                {
                    _permissionCallback = action;
                    // Camera is requested together with storage, but the result handler checks
                    // only the two storage permissions.
                    ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.Camera, Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage }, this._permissionRequestStorage);
                    return false;
                }
                else
                {
                    _permissionCallback = null;
                    return true;
                }
            });
        }
    }
}
