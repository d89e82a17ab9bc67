using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Talrolio.Native.Droid.Core.Controls;
using System.Collections.Generic;
using System;

namespace Talrolio.Native.Droid
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class StackFragment : BaseFragment, IDataListViewModelView<BulletinSection>, IFactionView, IListAdapterHost
    {
        public StackFragment(FactionPublic faction, UIContentType contentType, int containerPosition) : base("StackFragment")
        {
            this.ContainerPosition = containerPosition;
            this.RouteData = faction;
            this.ContentType = contentType;
        }

        public bool ResetTable { get; set; }

        protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
        protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }

        public UIContentType ContentType { get; set; }

        public FactionPublic FactionPublic
        {
            get { return RouteData; }
        }

        ArrayAdapter IListAdapterHost.ListAdapter
        {
            get { return this.ListAdapter; }
        }

        public int ContainerPosition { get; set; }
        public FactionPublic RouteData { get; set; }

        public StackViewModel ViewModel { get; set; }
        public CoreArrayAdapter<BulletinSection> ListAdapter { get; set; }

        // CellInitializer: Start

        #region Events and Helpers

        public override void ScrollToTop()
        {
            ExecuteMethod(nameof(ScrollToTop), delegate
            {
                this.lvData.SmoothScrollToPosition(0);
            });
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction<View>(nameof(OnCreateView), delegate
            {
                var view = inflater.Inflate(Resource.Layout.DTFragmentStack, null);
                return view;
            });
        }

        private bool _hasStarted = false;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), delegate
            {
                base.OnViewCreated(view, savedInstanceState);
                this.ViewModel = new StackViewModel(this, this.RouteData, this.ContentType);
                this.ListAdapter = null;
                this.InitializeInfiniteScroll(this.ViewModel, this.srlRefresh, this.lvData);
                this.srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                //Only start immediately if we are the first fragment, or were started before the view was recreated...otherwise wait for it to be recognized
                if (this.ContainerPosition == 0 || this._hasStarted)
                {
                    this.ViewModel.Start();
                    this._hasStarted = true;
                }

            });
        }

        public override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), delegate
            {
                base.OnResume();
                if (_hasStarted == true)
                    this.ViewModel.OnAppear();
            });
        }

        public override void OnMadeVisibleInPager()
        {
            ExecuteMethod(nameof(OnMadeVisibleInPager), delegate
            {
                base.OnMadeVisibleInPager();
                if (!_hasStarted)
                {
                    this.ViewModel.Start();
                    this._hasStarted = true;
                }
            });
        }

        public void BindData(bool live_data, List<BulletinSection> data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), delegate
            {
                if (this.ListAdapter == null || this.ResetTable == true)
                {
                    this.ResetTable = false;
                    this.ListAdapter = new CoreArrayAdapter<BulletinSection>(this, this.Activity, this.ViewModel.Data, CellCreate, CellGetType);
                    this.lvData.Adapter = this.ListAdapter;
                }
                else
                {
                    this.ListAdapter.ReplaceData(this.ViewModel.Data);
                    this.ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void AddData(List<BulletinSection> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), delegate
            {
                if (this.ListAdapter == null)
                {
                    this.ListAdapter = new CoreArrayAdapter<BulletinSection>(this, this.Activity, this.ViewModel.Data, CellCreate, CellGetType);
                    this.lvData.Adapter = this.ListAdapter;
                }
                else
                {
                    this.ListAdapter.ReplaceData(this.ViewModel.Data);
                    this.ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void OnDataRefreshing(bool refreshing)
        {
        }

        public void OnDataGettingMore(bool gettingMore)
        {
        }

        private CoreCell<BulletinSection> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<BulletinSection>>(nameof(CellCreate), delegate
            {
                var item = this.ViewModel.Data[position];

                switch (item.kind)
                {
                    case BulletinSectionKind.bullet_text:
                    case BulletinSectionKind.TextBulletSmall:
                        return new CellBulletinTextBullet();
                    case BulletinSectionKind.button:
                        return new CellBulletinButton();
                    case BulletinSectionKind.header:
                        return new CellBulletinHeader();
                    case BulletinSectionKind.image:
                    case BulletinSectionKind.ImageDecorated:
                        return new CellBulletinImage();
                    case BulletinSectionKind.text:
                        {
                            if (item.ui_tag == "paging")
                                return new CellBulletinPaging();

                            return new CellBulletinTextDetail();
                        }
                }

                return null;
            });
        }

        private Type CellGetType(int position)
        {
            return ExecuteFunction<Type>(nameof(CellGetType), delegate
            {
                var item = this.ViewModel.Data[position];

                switch (item.kind)
                {
                    case BulletinSectionKind.bullet_text:
                    case BulletinSectionKind.TextBulletSmall:
                        return typeof(CellBulletinTextBullet);
                    case BulletinSectionKind.button:
                        return typeof(CellBulletinButton);
                    case BulletinSectionKind.header:
                        return typeof(CellBulletinHeader);
                    case BulletinSectionKind.image:
                    case BulletinSectionKind.ImageDecorated:
                        return typeof(CellBulletinImage);
                    case BulletinSectionKind.text:
                        {
                            if (item.ui_tag == "paging")
                                return typeof(CellBulletinPaging);

                            return typeof(CellBulletinTextDetail);
                        }
                }

                return null;
            });
        }

        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), delegate
            {
                this.ViewModel.DoRefreshData(true, false);
            });
        }

        #endregion

        // CellInitializer: End - Do not edit or remove this line

    }
}
