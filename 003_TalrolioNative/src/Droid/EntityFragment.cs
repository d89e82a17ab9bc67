/*
 * A pager page that lists a faction's entities of one content type, with pull-to-refresh and
 * infinite scroll. Each view creation builds a new EntityViewModel and drops the old adapter.
 * Loading is deferred: the page at position 0 starts at once, and other pages start the first time
 * OnMadeVisibleInPager runs. The _hasStarted flag ties these together, so later view recreations
 * and resumes only load or refresh pages that have already been started. The view model pushes
 * results back through BindData, AddData and OnDataRefreshing, and OpenShare turns an entity into
 * a share form screen.
 */
using System;
using System.Collections.Generic;

using Android;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Uri = Android.Net.Uri;

using Akavache;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native;
using Talrolio.Native.Droid;
using Talrolio.Native.Droid.Core.Controls;

using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{
    public class EntityFragment : BaseFragment, IDataListViewModelView<Entity>, IFactionView, IListAdapterHost
    {
        #region Properties
        protected ListView lvData
        {
            get
            {
                return GetControl<ListView>(Resource.Id.lvData);
            }
        }

        protected CoreSwipeRefreshLayout srlRefresh
        {
            get
            {
                return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
            }
        }
        #endregion

        #region Properties - IDataListViewModelView
        public UIContentType ContentType { get; set; }
        #endregion

        #region Properties - IFactionView
        /// <summary>
        /// Exposes the faction passed to the constructor.
        /// </summary>
        public FactionPublic FactionPublic
        {
            get
            {
                return RouteData;
            }
        }
        #endregion

        #region Properties - IListAdapterHost
        /// <summary>
        /// Implemented explicitly, so IListAdapterHost callers see the adapter as a plain
        /// ArrayAdapter.
        /// </summary>
        ArrayAdapter IListAdapterHost.ListAdapter
        {
            get
            {
                return ListAdapter;
            }
        }
        #endregion

        /// <summary>
        /// containerPosition is the page's place in its container. Position 0 loads when its view
        /// is created; the other pages wait until they are shown.
        /// </summary>
        public EntityFragment(FactionPublic faction, UIContentType contentType, int containerPosition) : base(nameof(EntityFragment))
        {
            ContainerPosition = containerPosition;
            RouteData = faction;
            ContentType = contentType;
        }

        #region Properties
        public int ContainerPosition { get; set; }

        public FactionPublic RouteData { get; set; }

        public EntityViewModel ViewModel { get; set; }

        public CoreArrayAdapter<Entity> ListAdapter { get; set; }

        /// <summary>
        /// Set once the view model has been started. It stays true when the view is recreated, so a
        /// rebuilt view starts its new view model right away.
        /// </summary>
        private bool _hasStarted;
        #endregion

        #region Lifecycle
        public override void ScrollToTop()
        {
            ExecuteMethod(nameof(ScrollToTop), () =>
            {
                lvData.SmoothScrollToPosition(0);
            });
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction<View>(nameof(OnCreateView), () =>
            {
                // Inflates with a null parent, so layout parameters from the container are not
                // applied to the layout's root view.
                return inflater.Inflate(Resource.Layout.fragment_top_list, null);
            });
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);

                // Create View Model
                ListAdapter = null;
                // A new view model replaces any previous one on each view creation. The adapter
                // was cleared just before, so BindData builds a fresh one for the new list view.
                this.ViewModel = new EntityViewModel(this, RouteData, ContentType);

                // Setup list
                InitializeInfiniteScroll(this.ViewModel, srlRefresh, lvData);

                // Setup event handlers
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                // Request Data
                if (ContainerPosition == 0 || _hasStarted)
                {
                    // Example: page 0 starts here on first creation. Page 2 skips this until
                    // OnMadeVisibleInPager has run; after that, any recreation of its view starts
                    // here again.
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        public override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () =>
            {
                base.OnResume();

                // Pages that have never been shown have no started data, so appearing is reported
                // only after Start.
                if (_hasStarted)
                {
                    ViewModel.OnAppear();
                }
            });
        }

        public override void OnMadeVisibleInPager()
        {
            ExecuteMethod(nameof(OnMadeVisibleInPager), () =>
            {
                base.OnMadeVisibleInPager();

                // The first time the page is shown, loading starts; later visits do nothing here
                // and leave further updates to OnAppear in OnResume and to pull-to-refresh.
                if (!_hasStarted)
                {
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        /// <summary>
        /// The adapter uses the hosting activity as its context and is always fed ViewModel.Data
        /// rather than the arguments. The first call attaches it to the list; later calls replace
        /// its data and redraw.
        /// </summary>
        public void BindData(bool live_data, List<Entity> data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Entity>(this, Activity, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>
        /// Same steps as BindData, so appended pages are shown by rebinding the whole view model
        /// list.
        /// </summary>
        public void AddData(List<Entity> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Entity>(this, Activity, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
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

        public void OnDataGettingMore(bool gettingMore)
        {

        }

        #region Utility
        /// <summary>
        /// Entities tagged "text" get CellEntityText, and all others, including untagged ones, get
        /// CellEntity; CellGetType must keep the same mapping.
        /// </summary>
        private CoreCell<Entity> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<Entity>>(nameof(CellCreate), () =>
            {
                var entity = ViewModel.Data[position];

                switch (entity.ui_tag)
                {
                    case "text":
                        return new CellEntityText();
                    default:
                        return new CellEntity();
                }
            });
        }

        private Type CellGetType(int position)
        {
            return ExecuteFunction<Type>(nameof(CellGetType), () =>
            {
                var entity = ViewModel.Data[position];

                switch (entity.ui_tag)
                {
                    case "text":
                        return typeof(CellEntityText);
                    default:
                        return typeof(CellEntity);
                }
            });
        }

        /// <summary>
        /// Builds a share form from the entity and opens it in a form screen for the view model's
        /// faction, without autofilling the current account. Any failure is logged and shows an
        /// error HUD with the view model's unable-to-load text.
        /// </summary>
        public void OpenShare(Entity entity)
        {
            ExecuteMethod(nameof(OpenShare), () =>
            {
                try
                {
                    var form = ViewModel.GenerateShareForm(entity);
                    var route = FormDetailActivity.CreateRoute(faction_id: ViewModel.Faction.faction_id, form: form, autofillCurrentAccount: false, entity: entity);
                    this.StartActivity<FormDetailActivity, FormDetailActivity.RouteInfo>(route, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
                }
                catch (Exception ex)
                {
                    LogError(ex, nameof(OpenShare));

                    HUD.ShowErrorWithStatus(Context, ViewModel.Text_General_UnableToLoad, 1500);
                }
            });
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Pull-to-refresh reloads through the view model on the main thread.
        /// </summary>
        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
            {
                ViewModel.DoRefreshData();
            });
        }
        #endregion
        #endregion
    }
}
