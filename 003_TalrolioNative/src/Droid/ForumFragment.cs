namespace Talrolio.Native.Droid
{
	using System;
	using Android.App;
	using Android.Content;
	using Android.Graphics;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using System.Collections.Generic;
	using System.Linq;

	using Talrolio.SDK;
	using Talrolio.SDK.Models;
	using Talrolio.Native.Core;
	using Talrolio.Native.Droid.Core;
	using Talrolio.Native.ViewModel;
	using Talrolio.Native.Droid.Core.Controls;

	/// <summary>
	/// Forum screen for one faction, hosted in a pager. Data loading is started lazily, so pages
	/// that are not yet visible stay idle until they are shown.
	/// </summary>
	public class ForumFragment : BaseFragment, IForumView, IThreadHost
	{
		/// <summary>
		/// Inidcates whether the fragment has been started
		/// </summary>
		private bool _hasStarted = false;

		/// <summary>
		/// Initializes a new instance of the <see cref="ForumFragment"/> class.
		/// </summary>
		/// <param name="faction">The faction</param>
		/// <param name="containerPosition">Container position of this fragment</param>
		/// <param name="groupNumber">Group number in list container</param>
		public ForumFragment(
			FactionPublic faction,
			int containerPosition,
			int? groupNumber)
			: base("ForumFragment")
		{
			// These values are only stored here; the view model is built from them in
			// OnViewCreated, because the view must exist first.
			this.ContainerPosition = containerPosition;
			this.RouteData = faction;
			this.RouteGroupNumber = groupNumber;
		}

		#region Visual Elements

		/// <summary>
		/// Gets the list view control
		/// </summary>
		protected ListView lvData => this.GetControl<ListView>(Resource.Id.lv_data);

		/// <summary>
		/// Gets the refresh view control
		/// </summary>
		protected CoreSwipeRefreshLayout srlRefresh => this.GetControl<CoreSwipeRefreshLayout>(Resource.Id.srl_refreshLayout);

		/// <summary>
		/// Gets the lblRecent control
		/// </summary>
		protected TextView lblRecent => this.GetControl<TextView>(Resource.Id.lbl_recent);

		/// <summary>
		/// Gets the lblRecentIcon control
		/// </summary>
		protected TextView lblRecentIcon => this.GetControl<TextView>(Resource.Id.lbl_recentIcon);

		/// <summary>
		/// Gets the vwRecent control
		/// </summary>
		protected LinearLayout vwRecent => this.GetControl<LinearLayout>(Resource.Id.vw_recent);

		/// <summary>
		/// Gets the lblAll control
		/// </summary>
		protected TextView lblAll => this.GetControl<TextView>(Resource.Id.lbl_all);

		/// <summary>
		/// Gets the lblAllIcon control
		/// </summary>
		protected TextView lblAllIcon => this.GetControl<TextView>(Resource.Id.lbl_allIcon);

		/// <summary>
		/// Gets the vwAll control
		/// </summary>
		protected LinearLayout vwAll => this.GetControl<LinearLayout>(Resource.Id.vw_all);
		
		/// <summary>
		/// Gets the lblFollowing control
		/// </summary>
		protected TextView lblFollowing => this.GetControl<TextView>(Resource.Id.lbl_following);

		/// <summary>
		/// Gets the lblFollowingIcon control
		/// </summary>
		protected TextView lblFollowingIcon => this.GetControl<TextView>(Resource.Id.lbl_followingIcon);

		/// <summary>
		/// Gets the vwFollowing control
		/// </summary>
		protected LinearLayout vwFollowing => this.GetControl<LinearLayout>(Resource.Id.vw_following);

		/// <summary>
		/// Gets or sets the container position
		/// </summary>
		public int ContainerPosition { get; set; }

		/// <summary>
		/// Gets or sets the route data
		/// </summary>
		public FactionPublic RouteData { get; set; }

		/// <summary>
		/// Gets or sets the route group number
		/// </summary>
		public int? RouteGroupNumber { get; set; }

		/// <summary>
		/// Gets or sets the ViewModel
		/// </summary>
		public ForumViewModel ViewModel { get; set; }

		/// <summary>
		/// Gets or sets the list adapter
		/// </summary>
		public CoreArrayAdapter<ForumItem> ListAdapter { get; set; }

		/// <summary>
		/// Gets the faction
		/// </summary>
		public FactionPublic Faction => this.ViewModel.Faction;

		/// <summary>
		/// Scrolls the fragment content to the top using an animation
		/// </summary>
		public override void ScrollToTop()
		{
			this.ExecuteMethod(nameof(ScrollToTop), () =>
			{
				this.lvData.SmoothScrollToPosition(0);
			});
		}

		#endregion

		#region BaseFragment Lifecycle

		/// <summary>
		/// Initializes the fragment view
		/// </summary>
		/// <param name="inflater">Inflater</param>
		/// <param name="container">View group container</param>
		/// <param name="savedInstanceState">Saved instance state</param>
		/// <returns>A view</returns>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Inflated with a null root, so any layout parameters declared on the root element of
			// the layout are ignored.
			return this.ExecuteFunction<View>(nameof(OnCreateView), () =>
			{
				return inflater.Inflate(Resource.Layout.fragment_forum_main, null);
			});
		}

		/// <summary>
		/// Called when the view is created
		/// </summary>
		/// <param name="view">View</param>
		/// <param name="savedInstanceState">Instance state</param>
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			this.ExecuteMethod(nameof(OnViewCreated), () =>
			{
				base.OnViewCreated(view, savedInstanceState);

				// Setup
				this.ViewModel = new ForumViewModel(this, this.RouteData, this.RouteGroupNumber);
				// Infinite scroll and pull-to-refresh are wired before the first filter render and
				// before Start, so the first page of results has its handlers in place.
				this.InitializeInfiniteScroll(this.ViewModel, this.srlRefresh, this.lvData);
				this.srlRefresh.OnRefreshRequested = this.RefreshLayout_RefreshRequested;

				// Styles
				this.lblRecent.Text = this.ViewModel.Text_Recent;
				this.lblAll.Text = this.ViewModel.Text_All;
				this.lblFollowing.Text = this.ViewModel.Text_Following;

				// Events
				vwRecent.Click += vwRecent_Click;
				vwAll.Click += vwAll_Click;
				vwFollowing.Click += vwFollowing_Click;

				// Layout
				RenderFilter(true);

				// Start
				if (this.ContainerPosition == 0 || this._hasStarted)
				{
					this.ViewModel.Start();
					this._hasStarted = true;
				}
			});
		}

		/// <summary>
		/// Called when the fragment is resumed
		/// </summary>
		public override void OnResume()
		{
			this.ExecuteMethod(nameof(OnResume), () =>
			{
				base.OnResume();

				// On appear
				if (this._hasStarted)
				{
					this.ViewModel.OnAppear();
				}
			});
		}

		/// <summary>
		/// Called when fragment is destroyed
		/// </summary>
		public override void OnDestroyView()
		{
			// Events
			vwRecent.Click -= vwRecent_Click;
			// The click handlers are detached so the destroyed view does not keep this fragment
			// reachable. They are attached again in OnViewCreated if the view is recreated.
			vwAll.Click -= vwAll_Click;
			vwFollowing.Click -= vwFollowing_Click;
			this.ListAdapter = null;

			// Base
			base.OnDestroyView();
		}

		/// <summary>
		/// Called when the fragment is made visible
		/// </summary>
		public override void OnMadeVisibleInPager()
		{
			this.ExecuteMethod(nameof(OnMadeVisibleInPager), () =>
			{
				base.OnMadeVisibleInPager();

				// Start
				if (!this._hasStarted)
				{
					this.ViewModel.Start();
					this._hasStarted = true;
				}
			});
		}

		#endregion

		#region IView

		/// <summary>
		/// Binds the data to the view
		/// </summary>
		/// <param name="live_data">Indicates whether the data is live or is pending refresh</param>
		/// <param name="data">Data</param>
		public void BindData(
			bool live_data,
			List<ForumItem> data)
		{
			this.ExecuteMethodOnMainThread(nameof(BindData), () =>
			{
				// The first bind creates the adapter over ViewModel.Data itself, not over the data
				// argument. Later binds replace the adapter's contents with the argument.
				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<ForumItem>(this, this.Activity, this.ViewModel.Data, CellCreate, CellGetType);
					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData(data);
					this.ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		/// <summary>
		/// Adds data to the view
		/// </summary>
		/// <param name="data">Data</param>
		public void AddData(List<ForumItem> data)
		{
			this.ExecuteMethodOnMainThread(nameof(AddData), () =>
			{
				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<ForumItem>
					(
						this,
						this.Activity,
						this.ViewModel.Data,
						CellCreate,
						CellGetType
					);
					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					// This takes the view model's full list rather than just the appended page, so
					// the adapter always mirrors ViewModel.Data.
					this.ListAdapter.ReplaceData(this.ViewModel.Data);
					this.ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		/// <summary>
		/// Indicates a data refresh is in progress
		/// </summary>
		/// <param name="refreshing">Whether refreshing</param>
		public void OnDataRefreshing(bool refreshing)
		{
			this.ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
			{
				this.srlRefresh.Refreshing = refreshing;
			});
		}

		/// <summary>
		/// Indicates a 'get more' data request in progress
		/// </summary>
		/// <param name="gettingMore">Whether getting more</param>
		public void OnDataGettingMore(bool gettingMore)
		{
		}

		#endregion

		#region Events

		/// <summary>
		/// Create cell ui element
		/// </summary>
		/// <param name="position">Position in list</param>
		/// <param name="convertView">Reusable view</param>
		/// <param name="parent">Parent view group</param>
		/// <returns>View</returns>
		private CoreCell<ForumItem> CellCreate(int position, View convertView, ViewGroup parent)
		{
			// The cell class is picked from ui_token. Any token other than "topic" or "thread"
			// falls back to a text cell. This must stay in step with CellGetType, or recycled
			// views would be bound as the wrong cell type.
			return this.ExecuteFunction(nameof(CellCreate), () =>
			{
				// Get data
				ForumItem item = this.ViewModel.Data[position];

				// Init by type
				switch (item.ui_token)
				{
					case "topic": return new CellForumTopic();
					case "thread": return new CellForumThread(true);
					default: return new CellForumText();
				}
			});
		}

		/// <summary>
		/// Gets the type of cell at the given position
		/// </summary>
		/// <param name="position">Position in list</param>
		/// <returns>Type</returns>
		private Type CellGetType(int position)
		{
			// The returned type is how the adapter keeps recycled views apart, so each branch must
			// match the class that CellCreate builds for the same token.
			return this.ExecuteFunction(nameof(CellGetType), () =>
			{
				// Get data
				ForumItem item = this.ViewModel.Data[position];

				// Check type
				switch (item.ui_token)
				{
					case "topic": return typeof(CellForumTopic);
					case "thread": return typeof(CellForumThread);
					default: return typeof(CellForumText);
				}
			});
		}

		/// <summary>
		/// Executes a tag filter on a forum list
		/// </summary>
		/// <param name="tag">Tag to filter by</param>
		public void DoTagFilter(TopicTag tag)
		{
		}

		/// <summary>
		/// Renders the current filter settings
		/// </summary>
		/// <param name="clearData">Indicates whether to clear all data first</param>
		public void RenderFilter(bool clearData)
		{
			this.ExecuteMethod(nameof(RenderFilter), () =>
			{
				// Handle clearing data first
				if (clearData)
				{
					// Clearing empties the adapter rather than ViewModel.Data. When the filter
					// changes, the old rows vanish before the new results arrive.
					if (this.ListAdapter != null)
					{
						this.ListAdapter.ReplaceData(new List<ForumItem>());
						this.ListAdapter.NotifyDataSetChanged();
					}
				}

				// Filter
				switch (this.ViewModel.Filter)
				{
					case ForumViewModel.ForumFilter.Recent:

						// Reset
						this.vwRecent.Selected = true;
						this.vwAll.Selected = false;
						this.vwFollowing.Selected = false;

						// Style
						this.lblRecent.SetTextColor(Color.White);
						this.lblAll.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblFollowing.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblRecentIcon.SetTextColor(Color.White);
						this.lblAllIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblFollowingIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						break;
					case ForumViewModel.ForumFilter.All:

						// Reset
						this.vwRecent.Selected = false;
						this.vwAll.Selected = true;
						this.vwFollowing.Selected = false;

						// Style
						this.lblRecent.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblAll.SetTextColor(Color.White);
						this.lblFollowing.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblRecentIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblAllIcon.SetTextColor(Color.White);
						this.lblFollowingIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						break;
					case ForumViewModel.ForumFilter.Following:

						// Reset
						this.vwRecent.Selected = false;
						this.vwAll.Selected = false;
						this.vwFollowing.Selected = true;

						// Style
						this.lblRecent.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblAll.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblFollowing.SetTextColor(Color.White);
						this.lblRecentIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblAllIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
						this.lblFollowingIcon.SetTextColor(Color.White);
						break;
				}
			});
		}

		/// <summary>
		/// Handles a refresh request
		/// </summary>
		private void RefreshLayout_RefreshRequested()
		{
			this.ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
			{
				// The two flags are passed to the view model unchanged; their meaning is defined
				// there.
				this.ViewModel.DoRefreshData(true, false);
			});
		}

		/// <summary>
		/// Handles a click event for the vwRecent control
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Arguments</param>
		private void vwRecent_Click(object sender, EventArgs e)
		{
			this.ExecuteMethod(nameof(vwRecent_Click), () =>
			{
				this.ViewModel.SetFilter(ForumViewModel.ForumFilter.Recent, true);
			});
		}

		/// <summary>
		/// Handles a click event for the vwAll control
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Arguments</param>
		private void vwAll_Click(object sender, EventArgs e)
		{
			this.ExecuteMethod(nameof(vwAll_Click), () =>
			{
				this.ViewModel.SetFilter(ForumViewModel.ForumFilter.All, true);
			});
		}

		/// <summary>
		/// Handles a click event for the vwFollowing control
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Arguments</param>
		private void vwFollowing_Click(object sender, EventArgs e)
		{
			this.ExecuteMethod(nameof(vwFollowing_Click), () =>
			{
				this.ViewModel.SetFilter(ForumViewModel.ForumFilter.Following, true);
			});
		}

		#endregion
	}
}
