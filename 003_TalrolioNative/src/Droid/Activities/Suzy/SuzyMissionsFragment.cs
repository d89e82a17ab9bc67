/*
 * Shows the missions screen of the offerwall: a grid of missions, a horizontal strip of offers and
 * a bottom bar with the account's unredeemed points. OnViewCreated builds the view model and the
 * offers layout manager, then binds all three parts once. OnResume registers a SurveyListener on
 * the shared SurveyManager, which calls BindData, BindAccount, BindOffers and OnDataRefreshing
 * again as missions, account or offers change. OnPause removes that listener under the same key.
 * Taps on cells, close, refresh and redemptions are passed to the owning SuzyOfferwallActivity,
 * which must be set in Offerwall before the view is created because SurveyManager is read through
 * it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Views.Animations;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Cells.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Talrolio.Native.ViewModel;
using Talrolio.Native.Surveys;


namespace Talrolio.Native.Droid.Activities.Suzy
{
    public class SuzyMissionsFragment : BaseFragment, IViewModelView
    {
		/// <summary>
		/// Number of grid columns; BindData divides the screen width by it to size each mission
		/// cell.
		/// </summary>
		public const int COLUMN_COUNT = 3;

		/// <summary>
		/// Set at the end of OnViewCreated so that OnDataRefreshing does not touch btnRefresh
		/// before the controls exist.
		/// </summary>
		private bool _viewLoaded;

		// 
		// Constructor
		// 

        public SuzyMissionsFragment() : base("SuzyMissionsFragment") 
        {

        }


		// 
		// UI
		// 
		protected TextView btnClose => GetControl<TextView>(Resource.Id.btnClose);
		protected TextView btnRefresh => GetControl<TextView>(Resource.Id.btnRefresh);
		protected TextView lblCreditsName => GetControl<TextView>(Resource.Id.lblCreditsName);
		protected TextView lblCreditsValue => GetControl<TextView>(Resource.Id.lblCreditsValue);
		protected CoreGridView gvData => GetControl<CoreGridView>(Resource.Id.gvData);
		protected TextView lblNoMissionsAvailable => GetControl<TextView>(Resource.Id.lblNoMissionsAvailable);
		protected TextView lblRedeemed => GetControl<TextView>(Resource.Id.lblRedeemed);
		protected TextView icnRedemmed => GetControl<TextView>(Resource.Id.icnRedemmed);
    	protected LinearLayout vwBottomBar => GetControl<LinearLayout>(Resource.Id.vwBottomBar);
		protected LinearLayout vwOffers => GetControl<LinearLayout>(Resource.Id.vwOffers);
		protected AndroidX.RecyclerView.Widget.RecyclerView lstOffers => GetControl<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.lstOffers);

		/// <summary>
		/// Owning activity; it supplies SurveyManager and handles all navigation, so it must be
		/// assigned before OnViewCreated runs.
		/// </summary>
		public SuzyOfferwallActivity Offerwall { get; set; }

		public SuzyMissionsViewModel ViewModel { get; set; }

        
        // 
        // override
        // 
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.ExecuteFunction<View>("OnCreateView", () => 
            {
                var view = inflater.Inflate(Resource.Layout.SuzyMissions, null);

                return view;
            });
        }
        
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.ExecuteMethod("OnViewCreated", () =>
            {
                base.OnViewCreated(view, savedInstanceState);
                     
                ViewModel = new SuzyMissionsViewModel(this, SurveyManager);
                // Clearing the adapter makes the first BindData on a freshly created view build a
                // new adapter and column width instead of reusing one tied to an old grid.
                ListAdapter = null;

                lblCreditsName.Text = ViewModel.Text_CreditsAvailable;
                lblRedeemed.Text = ViewModel.Text_Redemptions;

                lblRedeemed.Click += lblRedeemed_Click;
                icnRedemmed.Click += icnRedemmed_Click;

                this.btnClose.Click += btnClose_Click;
				this.btnRefresh.Click += btnRefresh_Click;

				// The offers list scrolls horizontally; BindOffers only swaps adapters and relies
				// on this manager already being attached.
				_offersLayoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, reverseLayout: false);
				this.lstOffers.SetLayoutManager(_offersLayoutManager);


				// The flag is set before the first binds so that OnDataRefreshing can animate the
				// refresh button during them.
				this._viewLoaded = true;

				this.BindOffers();
				this.BindData();
				this.BindAccount();
            });
        }

		public override void OnPause()
		{
			base.OnPause();

			// The key must match the one used in OnResume, or the listener would keep calling the
			// bind methods after the fragment is paused.
			this.SurveyManager.UnRegisterListener("SuzyMissionsFragment");
		}

		public override void OnResume()
        {
            base.ExecuteMethod("OnResume", () => 
            {
                base.OnResume();

                
				// Each SurveyManager event is routed to the matching bind method, so the screen
				// stays in step with background refreshes while the fragment is resumed.
				this.SurveyManager.RegisterListener("SuzyMissionsFragment", new SurveyListener() 
				{
					MissionsRefreshing = this.OnDataRefreshing,
					MissionsChanged = this.BindData,
					SelfFactionRetrieved = this.BindAccount,
					OffersAvailable = this.BindOffers
				});
				
					// Syncs the refresh animation with any refresh already running, then asks for
					// a non-forced refresh; its results arrive through MissionsChanged.
					this.OnDataRefreshing(this.SurveyManager.IsRefreshingMissions);
					this.SurveyManager.RefreshMissions(force: false);
					this.BindAccount();
					this.BindOffers();
            });
        }

		public void OnCellSelected(global::Suzy.SDK.Models.MissionSlim item)
        {
            base.ExecuteMethod("OnCellSelected", () => 
            {
				this.Offerwall.ShowMission(item);
            });
        }

		public void OnOfferCellSelected(SuzyOffer item)
		{
			base.ExecuteMethod("OnOfferCellSelected", () =>
			{
				this.Offerwall.ShowOffer(item);
			});
		}

		////////////////////////////////////
		/// Binding /////////////////////////
		////////////////////////////////////

		// 
		// Missions
		// 
		public CoreArrayAdapter<global::Suzy.SDK.Models.MissionSlim> ListAdapter { get; set; }

		/// <summary>
		/// Read through Offerwall on every access, so it is null-safe only once Offerwall is set.
		/// </summary>
		public SurveyManager SurveyManager => this.Offerwall.SurveyManager;

		public void BindData()
		{
			this.ExecuteMethodOnMainThread(nameof(BindData), () =>
			{
				// With no missions the grid gives way to a message, which tells apart a missing
				// account faction from an account that simply has no missions.
				if (SurveyManager.Missions.Count == 0)
				{
					if (SurveyManager.SuzyAccountFaction == null)
					{
						this.lblNoMissionsAvailable.Text = ViewModel.Text_NoAccountAvailable;
					}
					else
					{
						this.lblNoMissionsAvailable.Text = ViewModel.Text_NoMissionsAvailable;
					}
					gvData.SetGone(true);
					lblNoMissionsAvailable.SetGone(false);
				}
				else
				{
					gvData.SetGone(false);
					lblNoMissionsAvailable.SetGone(true);
				}

				// The adapter and column width are set up once per view; later calls only swap in
				// the current SurveyManager.Missions and redraw.
				if (ListAdapter == null)
				{
					// Column width is in dip: for example a 361 dip wide screen gives 361 / 3 =
					// 120 by integer division, and MissionCreateCell reads it back from
					// gvData.ColumnWidth.
					int screenWidth = _ViewExtensions.ToDip(_ViewExtensions.GetScreenWidth(Context), Context);
					int width = screenWidth / COLUMN_COUNT;
					gvData.SetColumnWidth(width);

					ListAdapter = new CoreArrayAdapter<global::Suzy.SDK.Models.MissionSlim>(this, this.Activity, SurveyManager.Missions, MissionCreateCell, MissionGetCellType);
					gvData.Adapter = ListAdapter;
				}
				else
				{
					ListAdapter.ReplaceData(SurveyManager.Missions);
					ListAdapter.NotifyDataSetChanged();
				}

			});
		}

		// 
		// Credits
		// 
		public void BindAccount()
		{
			this.ExecuteMethodOnMainThread(nameof(BindAccount), () =>
			{
				// Without an account faction the whole bottom bar and both credit labels are set
				// gone; otherwise the label shows total_unredeemed_points.
				if (SurveyManager.SuzyAccountFaction == null)
				{
					vwBottomBar.SetGone(true);
					lblCreditsValue.SetGone(true);
					lblCreditsName.SetGone(true);
				}
				else
				{
					vwBottomBar.SetGone(false);
					this.lblCreditsValue.Text = SurveyManager.SuzyAccountFaction.total_unredeemed_points.ToString();
					lblCreditsValue.SetGone(false);
					lblCreditsName.SetGone(false);
				}
			});
		}

		/// <summary>
		/// Parameterless overload always forces the refresh.
		/// </summary>
		public void RefreshMissions()
		{
			RefreshMissions(true);
		}

        public Task RefreshMissions(bool force)
        {
            return base.ExecuteFunction<Task>("RefreshMissions", () =>
            {
                return this.SurveyManager.RefreshMissions(force);
            });
        }

        public void OnDataRefreshing(bool refreshing)
        {
            base.ExecuteMethodOnMainThread("OnDataRefreshing", () =>
            {
                // Before the view has loaded, refresh state changes are ignored; while refreshing,
                // the rotate animation runs with FillAfter so the button keeps its last frame
                // until ClearAnimation.
                if (_viewLoaded == false)
                {

                }
                else if (refreshing)
                {
                    var animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.rotate);
                    animation.FillAfter = true;
                    this.btnRefresh.StartAnimation(animation);
                }
                else
                {
                    this.btnRefresh.ClearAnimation();
                }
            });
        }

        /// <summary>
        /// Every grid position gets a SuzyCellMission sized to the grid's current column width.
        /// </summary>
        public virtual CoreCell<global::Suzy.SDK.Models.MissionSlim> MissionCreateCell(int position, View convertView, ViewGroup parent)
        {
            return base.ExecuteFunction<CoreCell<global::Suzy.SDK.Models.MissionSlim>>("MissionCreateCell", () =>
            {
                var cell = new SuzyCellMission(gvData.ColumnWidth);

                return cell;
            });
        }

        /// <summary>
        /// Returns one type for every position, matching the single cell type built by
        /// MissionCreateCell.
        /// </summary>
        public virtual Type MissionGetCellType(int position)
        {
            return base.ExecuteFunction<Type>("MissionGetCellType", () =>
            {
                var cellType = typeof(SuzyCellMission);

                return cellType;
            });
        }

		// 
		// Offers
		// 

		public void BindOffers(int count)
		{
			this.BindOffers();
		}

		/// <summary>
		/// Created in OnViewCreated and reused for every offers adapter.
		/// </summary>
		private LinearLayoutManager _offersLayoutManager;
		CoreRecyclerArrayAdapter<SuzyCellOffer, SuzyOffer> _offersAdapter;

		/// <summary>
		/// Builds a new offers adapter on each call from a snapshot array of SurveyManager.Offers,
		/// treating a null list as empty.
		/// </summary>
		public void BindOffers()
		{
			ExecuteMethodOnMainThread(nameof(BindOffers), () =>
			{
				var offersCount = SurveyManager.Offers;
				if (offersCount == null)
				{
					offersCount = new List<SuzyOffer>();
				}

				if (offersCount.Count == 0)
				{
					// An empty list detaches the adapter as well as hiding the list.
					this.lstOffers.SetAdapter(null);
					this.lstOffers.SetHidden(true);
				}
				else
				{
					this._offersAdapter = new CoreRecyclerArrayAdapter<SuzyCellOffer, SuzyOffer>(this, this.Context, Resource.Layout.SuzyCellOffer, offersCount.ToArray());
					this.lstOffers.SetAdapter(this._offersAdapter);
					this.lstOffers.SetHidden(false);
				}

				// The outer vwOffers container follows the same empty check, read again from
				// SurveyManager.Offers.
				if (SurveyManager.Offers == null || SurveyManager.Offers.Count == 0)
				{
					this.vwOffers.SetGone(true);
				}
				else
				{
					this.vwOffers.SetGone(false);
				}
			});
		}


		// 
		// events
		// 
		protected void btnClose_Click(object sender, EventArgs e)
        {
            base.ExecuteMethod("btnClose_Click", () =>
			{
				this.Offerwall.CloseWall();
            });
        }

		protected void btnRefresh_Click(object sender, EventArgs e)
        {
            base.ExecuteMethod("btnRefresh_Click", () =>
			{
				RefreshMissions(true);
			});
        }

		protected void icnRedemmed_Click(object sender, EventArgs e)
		{
			base.ExecuteMethod("icnRedemmed_Click", () =>
			{
				this.Offerwall.ShowRedemptions();
			});
		}

		protected void lblRedeemed_Click(object sender, EventArgs e)
		{
			base.ExecuteMethod("lblRedeemed_Click", () =>
			{
				this.Offerwall.ShowRedemptions();
			});
		}
	}
}
