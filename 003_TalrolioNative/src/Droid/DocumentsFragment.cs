/*
 * Shows one faction's documents as a pager page: a pull-to-refresh list of package and history
 * rows built from DocumentsViewModel.DataHelper. The constructor takes the faction and the page's
 * pager position, and OnViewCreated creates the view model. The view model is started either at
 * once or when the page first becomes visible, tracked by _hasStarted. Bound data reaches the list
 * through BindData, row taps come back through the two OnItemSelected overloads, and the
 * engage-host texts are forwarded from the view model.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native.Droid
{
    public class DocumentsFragment : BaseFragment, IDataItemViewModelView<SeatPackageDashboard>, IEngageDashboardHost
    {
        /// <summary>
        /// Enter and exit animations passed to StartActivity when a package is opened from this
        /// page.
        /// </summary>
        private const int PackageEnterAnimation = Resource.Animation.pull_from_right;
        private const int PackageExitAnimation = Resource.Animation.fade_out;

        /// <summary>
        /// True once ViewModel.Start has run for this fragment. It survives view recreation, so a
        /// rebuilt view restarts its new view model, and OnResume only notifies a started one.
        /// </summary>
        private bool _hasStarted;
        public DocumentsFragment(Talrolio.SDK.Models.FactionPublic faction, int containerPosition) : base("DocumentsFragment")
        {
            ContainerPosition = containerPosition;
            RouteData = faction;
        }

        #region IPagerItemFragment implementation
        public int ContainerPosition { get; set; }

        public Talrolio.SDK.Models.FactionPublic RouteData { get; set; }
        #endregion

        public DocumentsViewModel ViewModel { get; set; }

        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);

        public CoreArrayAdapter<UIEngageListItem> ListAdapter { get; set; }

        #region IEngageDashboardHost implementation

        /// <summary>
        /// Read straight from ViewModel, so these texts are usable only after OnViewCreated has
        /// created it.
        /// </summary>
        public string Text_OfCompletedFormat => ViewModel.Text_OfCompletedFormat;

        public string Text_PendingDocuments => ViewModel.Text_PendingDocuments;

        public string Text_CompletedDocuments => ViewModel.Text_CompletedDocuments;

        #endregion

        public override void ScrollToTop()
        {
            ExecuteMethod(nameof(ScrollToTop), () =>
            {
                lvData.SmoothScrollToPosition(0);
            });
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () =>
            {
                return inflater.Inflate(Resource.Layout.fragment_documents, null);
            });
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);
                ViewModel = new DocumentsViewModel(this, RouteData);
                // Dropped with each new view, so the next BindData builds an adapter for this
                // view's ListView.
                ListAdapter = null;
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;
                // The first pager page starts at once because it is visible when the pager opens;
                // so does a page whose view is recreated after it started.
                if (ContainerPosition == 0 || _hasStarted)
                {
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        /// <summary>
        /// Starts a page that was not started in OnViewCreated, the first time it is shown in the
        /// pager. It expects OnViewCreated to have already created ViewModel.
        /// </summary>
        public override void OnMadeVisibleInPager()
        {
            ExecuteMethod(nameof(OnMadeVisibleInPager), () =>
            {
                base.OnMadeVisibleInPager();
                if (!_hasStarted)
                {
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        /// <summary>
        /// Pages not yet started are skipped, so a hidden page never gets OnAppear before Start.
        /// </summary>
        public override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () =>
            {
                base.OnResume();
                if (_hasStarted)
                {
                    ViewModel.OnAppear();
                }
            });
        }

        /// <summary>
        /// Both parameters are ignored; the list always shows ViewModel.DataHelper. The adapter is
        /// built on the first call and reused after that, with its data replaced and the list
        /// notified.
        /// </summary>
        public void BindData(bool live_data, SeatPackageDashboard data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<UIEngageListItem>(this, Activity, ViewModel.DataHelper, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.DataHelper);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
            {
                srlRefresh.Refreshing = refreshing;
            });
        }

        #region List Cells

        /// <summary>
        /// Chooses the row cell from the kind of the DataHelper item. Pending and completed
        /// documents share CellPackagePending. The two header kinds share CellPackageHeader, built
        /// with true for pending and false for completed. Any other kind gets CellStandardText.
        /// </summary>
        private CoreCell<UIEngageListItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(CellCreate), () =>
            {
                var item = ViewModel.DataHelper[position];
                switch (item.kind)
                {
                    case UIEngageListItem.Kind.activity_item: return new CellAgreementHistory();
                    case UIEngageListItem.Kind.activity_header: return new CellAgreementHistoryHeader();
                    case UIEngageListItem.Kind.activity_viewall: return new CellAgreementHistoryViewAll();
                    case UIEngageListItem.Kind.pending_document:
                    case UIEngageListItem.Kind.complete_document: return new CellPackagePending();
                    case UIEngageListItem.Kind.footer: return new CellPackageFooter();
                    case UIEngageListItem.Kind.pending_header: return new CellPackageHeader(true);
                    case UIEngageListItem.Kind.complete_header: return new CellPackageHeader(false);
                    default: return new CellStandardText();
                }
            });
        }

        /// <summary>
        /// Must match CellCreate class for class. That is why both header kinds report the single
        /// CellPackageHeader type even though its constructor flag differs.
        /// </summary>
        private System.Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () =>
            {
                var item = ViewModel.DataHelper[position];
                switch (item.kind)
                {
                    case UIEngageListItem.Kind.activity_item: return typeof(CellAgreementHistory);
                    case UIEngageListItem.Kind.activity_header: return typeof(CellAgreementHistoryHeader);
                    case UIEngageListItem.Kind.activity_viewall: return typeof(CellAgreementHistoryViewAll);
                    case UIEngageListItem.Kind.pending_document:
                    case UIEngageListItem.Kind.complete_document: return typeof(CellPackagePending);
                    case UIEngageListItem.Kind.footer: return typeof(CellPackageFooter);
                    case UIEngageListItem.Kind.pending_header:
                    case UIEngageListItem.Kind.complete_header: return typeof(CellPackageHeader);
                    default: return typeof(CellStandardText);
                }
            });
        }
        #endregion

        #region IEngageDashboardHost implementation


        /// <summary>
        /// A package row opens PackageActivity for the view model's faction and that package, with
        /// the enter and exit animations declared above.
        /// </summary>
        public void OnItemSelected(Talrolio.SDK.Models.SeatPackage item)
        {
            ExecuteMethod(nameof(OnItemSelected), () =>
            {
                var info = PackageActivity.CreateRoute(ViewModel.Faction, item);
                this.StartActivity<PackageActivity, PackageActivity.RouteInfo>(info, true, PackageEnterAnimation, PackageExitAnimation);
            });
        }

        /// <summary>
        /// A history row navigates by the entry's seat_package_item_id, passing along the faction
        /// and the view model.
        /// </summary>
        public void OnItemSelected(Talrolio.SDK.Models.DocumentHistory item)
        {
            ExecuteMethod(nameof(OnItemSelected), () =>
            {
                this.NavigateToPackageItem(ViewModel.Faction, ViewModel, item.seat_package_item_id);
            });
        }

        #endregion
        /// <summary>
        /// Pull-to-refresh callback set in OnViewCreated; it asks the view model to reload through
        /// DoRefreshData.
        /// </summary>
        void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
            {
                ViewModel.DoRefreshData(true, false, null);
            });
        }
    }
}
