/*
 * Shows one pager tab listing a faction's bulletins. It has three filters (Recent, Unread shown as
 * "important", and Favorites shown as "saved"), a horizontal category strip, pull-to-refresh and a
 * "more" menu that toggles archived items. OnViewCreated builds a new BulletinsViewModel with this
 * fragment as its view and wires the controls. It starts the model at once only for pager position
 * 0 or when the fragment has started before. Other tabs start the first time OnMadeVisibleInPager
 * runs. The view model calls back into BindData, AddData, OnDataRefreshing, RenderCategories and
 * RenderFilter, while taps go to SetFilter, SetFilterCategory and SetIncludeArchived. The
 * _hasStarted flag ties OnViewCreated, OnResume and OnMadeVisibleInPager together.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.OS;
using Android.Views;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class BulletinsFragment : BaseFragment, IBulletinView, IDataListViewModelView<Bulletin>, IViewModelView, IFactionView, IListAdapterHost, IBulletinHost
	{
		/// <summary>
		/// Another name for RouteData, the faction passed to the constructor.
		/// </summary>
		public FactionPublic FactionPublic => RouteData;

		/// <summary>
		/// Index of this tab in its pager. Position 0 starts loading as soon as its view exists.
		/// </summary>
		public int ContainerPosition { get; set; }

		public FactionPublic RouteData { get; set; }

		public BulletinsViewModel ViewModel { get; set; }

		public CoreArrayAdapter<Bulletin> ListAdapter { get; set; }

		/// <summary>
		/// Explicit interface member that exposes the typed adapter as a plain ArrayAdapter to
		/// IListAdapterHost.
		/// </summary>
		ArrayAdapter IListAdapterHost.ListAdapter => this.ListAdapter;

		/// <summary>
		/// Becomes true the first time ViewModel.Start runs and is never reset. Because it lives on
		/// the fragment, it outlasts view recreation.
		/// </summary>
		private bool _hasStarted;
		/// <summary>
		/// Created on the first RenderCategories after each view creation, and replaced or
		/// refreshed afterwards.
		/// </summary>
		private CoreRecyclerArrayAdapter<CellBulletinCategoryFilter, BulletinCategory> _categoryAdapter;
		/// <summary>
		/// Horizontal, non-reversed layout for the category strip.
		/// </summary>
		private AndroidX.RecyclerView.Widget.LinearLayoutManager _categoryLayoutManger;

		public BulletinsFragment(FactionPublic faction, int containerPosition) : base("BulletinsFragment")
		{
			this.ContainerPosition = containerPosition;

			this.RouteData = faction;
		}

		public override void ScrollToTop()
		{
			base.ExecuteMethod("ScrollToTop", delegate {

				// Row 0 is the newest end of the list.
				this.lvData.SmoothScrollToPosition(0);
			});
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return base.ExecuteFunction<View>("OnCreateView", delegate {

				// Inflated without a parent; the framework attaches the returned view itself.
				return inflater.Inflate(Resource.Layout.bulletins_fragment, null);
			});
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.ExecuteMethod("OnViewCreated", delegate {

				base.OnViewCreated(view, savedInstanceState);

				// A new view model is built every time the view is created, so it always points at
				// the current controls.
				this.ViewModel = new BulletinsViewModel(this, this.RouteData);
				// Cleared so that RenderCategories builds a new adapter for the newly inflated
				// RecyclerView instead of refreshing one bound to the old view.
				this._categoryAdapter = null;

				// Hooks paging and refresh for the list to this view model.
				this.InitializeInfiniteScroll(this.ViewModel, this.srlRefresh, this.lvData);

				// wire up refresh
				this.srlRefresh.OnRefreshRequested = this.RefreshLayout_RefreshRequested;

				// text
				this.lblRecent.Text = this.ViewModel.Text_Recent;
				// The "important" controls stand for the Unread filter throughout: this label,
				// vwImportant_Click and the Unread case in RenderFilter.
				this.lblImportant.Text = this.ViewModel.Text_Unread;
				this.lblSaved.Text = this.ViewModel.Text_Saved;

				// these are only icons, no need to set text
				this.lblImportantIcon.Text = "\uF1DA";

				// extra shit
				this.vwSaved.Click += this.vwSaved_Click;
				// Each filter tile only asks the view model to change filter. Highlighting is
				// applied later through RenderFilter.
				this.vwImportant.Click += this.vwImportant_Click;
				this.vwRecent.Click += this.vwRecent_Click;
				this.lblMore.Click += this.lblMore_Click;

				// The int cast converts the Android Orientation enum to the value the constructor
				// expects; false keeps items in left-to-right order.
				this._categoryLayoutManger = new AndroidX.RecyclerView.Widget.LinearLayoutManager(this.Context, (int)Orientation.Horizontal, false);
				this.tblCategories.SetLayoutManager(this._categoryLayoutManger);

				// True clears rows left in a ListAdapter that survived an earlier view, then
				// highlights the current filter. On the very first creation ListAdapter is null,
				// so nothing is cleared.
				this.RenderFilter(true);

				// Only the fragment at pager position 0, or one whose view was recreated after it
				// had started, starts at once; the others wait for OnMadeVisibleInPager so hidden
				// tabs do not load data early.
				if (this.ContainerPosition == 0 || this._hasStarted == true)
				{
					this.ViewModel.Start();

					// Recorded so that OnResume starts calling OnAppear and OnMadeVisibleInPager
					// does not start the model a second time.
					this._hasStarted = true;
				}
			});
		}

		public override void OnResume()
		{
			base.ExecuteMethod("OnResume", delegate {

				base.OnResume();

				// A tab that has never started skips OnAppear, so hidden tabs stay idle until
				// first shown.
				if (this._hasStarted == true)
				{
					this.ViewModel.OnAppear();
				}
			});
		}

		public override void OnMadeVisibleInPager()
		{
			base.ExecuteMethod("OnMadeVisibleInPager", delegate {

				base.OnMadeVisibleInPager();

				// Only the first time the tab is shown starts the model; later visits rely on
				// OnResume and OnAppear.
				if (this._hasStarted == false)
				{
					this.ViewModel.Start();

					this._hasStarted = true;
				}
			});
		}

		/// <summary>
		/// On first use it builds the adapter from ViewModel.Data with the reveal layout enabled.
		/// Later calls replace the rows with the data argument. The adapter is reattached when
		/// lvData has none, which is the case for the new ListView after the view is recreated
		/// while ListAdapter survives.
		/// </summary>
		public void BindData(bool live_data, List<Bulletin> data)
		{
			base.ExecuteMethodOnMainThread("BindData", delegate {

				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<Bulletin>(this, this.Activity, this.ViewModel.Data, this.CellCreate, this.CellGetType);
					this.ListAdapter.IntializeRevealLayout(true);

					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData(data);
					this.ListAdapter.NotifyDataSetChanged();

					if (this.lvData.Adapter == null)
					{
						this.lvData.Adapter = this.ListAdapter;
					}
				}
			});
		}

		/// <summary>
		/// Refreshes with the whole ViewModel.Data list rather than only the new items. Unlike
		/// BindData, it does not enable the reveal layout or reattach the adapter.
		/// </summary>
		public void AddData(List<Bulletin> data)
		{
			base.ExecuteMethodOnMainThread("AddData", delegate {

				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<Bulletin>(this, this.Activity, this.ViewModel.Data, this.CellCreate, this.CellGetType);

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
			// Mirrors the view model's refresh state onto the swipe-to-refresh spinner, on the
			// main thread.
			base.ExecuteMethodOnMainThread("OnDataRefreshing", delegate {

				this.srlRefresh.Refreshing = refreshing;
			});
		}

		public void OnDataGettingMore(bool gettingMore)
		{
		}

		/// <summary>
		/// Bulletins whose ui_token is exactly "text" get CellBulletinText. Any other token,
		/// including null, gets CellBulletinResponse.
		/// </summary>
		private CoreCell<Bulletin> CellCreate(int position, View convertView, ViewGroup parent)
		{
			return base.ExecuteFunction("CellCreate", delegate {

				Bulletin info = this.ViewModel.Data[position];

				if (info.ui_token == "text")
				{
					return new CellBulletinText();
				}
				else
				{
					return new CellBulletinResponse();
				}
			});
		}

		/// <summary>
		/// Must give the same class that CellCreate builds for the same position.
		/// </summary>
		private Type CellGetType(int position)
		{
			return base.ExecuteFunction("CellGetType", delegate {

				Bulletin info = this.ViewModel.Data[position];

				if (info.ui_token == "text")
				{
					return typeof(CellBulletinText);
				}
				else
				{
					return typeof(CellBulletinResponse);
				}
			});
		}

		/// <summary>
		/// Builds a new popup anchored to the "more" icon each time. The archived item's title is
		/// one of two icon-font glyphs, chosen by IncludeArchived, followed by two spaces and the
		/// label. The glyph is styled in the icon font and the label in the medium font at 16 dip,
		/// both in the active colour.
		/// </summary>
		protected void ShowMore()
		{
			base.ExecuteMethod("ShowMore", delegate {

				var popup = new AndroidX.AppCompat.Widget.PopupMenu(this.Context, this.lblMore);
				popup.Inflate(Resource.Menu.popup_more_inc_archived);

				var iconFont = FontLoader.GetFont(this.Context.Assets, CoreAssumptions.FONT_AWESOME);
				var textFont = FontLoader.GetFont(this.Context.Assets, CoreAssumptions.FONT_MEDIUM);

				var checkmark = String.Empty;

				if (this.ViewModel.IncludeArchived == true)
				{
					checkmark = "\uF046";
				}
				else
				{
					checkmark = "\uF096";
				}

				var text = checkmark + "  " + this.ViewModel.Text_IncludeArchived;

				var styledString = new SpannableString(text);
				styledString.SetStyleSpan(text, checkmark, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), iconFont);
				styledString.SetStyleSpan(text, this.ViewModel.Text_IncludeArchived, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), textFont, 16.ToDip(this.Context));

				var item = popup.Menu.FindItem(Resource.Id.action_moreIncArchived);
				item.SetTitle(styledString);

				// The handler is attached to this popup instance only, so repeated opens do not
				// stack handlers on one menu.
				popup.MenuItemClick += this.OnMoreMenuSelected;

				popup.Show();
			});
		}

		protected void OnMoreMenuSelected(object sender, AndroidX.AppCompat.Widget.PopupMenu.MenuItemClickEventArgs args)
		{
			base.ExecuteMethod("OnMoreMenuSelected", delegate {

				if (args.Item.ItemId == Resource.Id.action_moreIncArchived)
				{
					// Flips the current IncludeArchived value; the view model decides what to
					// reload.
					this.ViewModel.SetIncludeArchived(!this.ViewModel.IncludeArchived);
				}
			});
		}

		/// <summary>
		/// Copies Categories into a new array on every call. The adapter is created and attached on
		/// the first call after view creation, and its data is replaced on later calls.
		/// </summary>
		public void RenderCategories()
		{
			base.ExecuteMethod("RenderCategories", delegate {

				if (this._categoryAdapter == null)
				{
					this._categoryAdapter = new CoreRecyclerArrayAdapter<CellBulletinCategoryFilter, BulletinCategory>(this, this.Activity, Resource.Layout.cell_bulletin_category_filter, this.ViewModel.Categories.ToArray());
					this.tblCategories.SetAdapter(this._categoryAdapter);
				}
				else
				{
					this._categoryAdapter.ReplaceData(this.ViewModel.Categories.ToArray());
					this._categoryAdapter.NotifyDataSetChanged();
				}

				// be sure to run this after we create the adapter in case we need to update
				this.RenderFilter(false);
			});
		}

		public void RenderFilter(bool clearData)
		{
			base.ExecuteMethod("RenderFilter", delegate {

				// Empties the visible rows at once when a filter changes; with no adapter yet
				// there is nothing to clear.
				if (clearData == true)
				{
					if (this.ListAdapter != null)
					{
						this.ListAdapter.ReplaceData(new List<Bulletin>());
						this.ListAdapter.NotifyDataSetChanged();
					}
				}

				// Exactly one tile is selected and drawn in white, while the other two use the
				// active colour. A filter value outside these three cases leaves the tiles
				// unchanged.
				switch (this.ViewModel.Filter)
				{
					case BulletinsViewModel.BulletinFilter.Recent:
						this.vwRecent.Selected = true;
						this.vwImportant.Selected = false;
						this.vwSaved.Selected = false;

						// The strip shows only under Recent and only with more than two
						// categories: for example, 2 categories hide it and 3 show it. The notify
						// redraws the cells' selection state.
						this.tblCategories.SetGone(this.ViewModel.Categories.Count <= 2);
						if (this._categoryAdapter != null)
						{
							this._categoryAdapter.NotifyDataSetChanged();
						}

						this.lblRecent.SetTextColor(Color.White);
						this.lblImportant.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
						this.lblSaved.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());

						this.lblRecentIcon.SetTextColor(Color.White);
						this.lblImportantIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
						this.lblSavedIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());

						break;
					case BulletinsViewModel.BulletinFilter.Unread:
						this.vwRecent.Selected = false;
						this.vwImportant.Selected = true;
						this.vwSaved.Selected = false;

						// Category filtering is not offered for Unread or Favorites, so the strip
						// is always hidden here.
						this.tblCategories.SetGone(true);

						this.lblRecent.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
						this.lblImportant.SetTextColor(Color.White);
						this.lblSaved.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());

						this.lblRecentIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
						this.lblImportantIcon.SetTextColor(Color.White);
						this.lblSavedIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());

						break;
					case BulletinsViewModel.BulletinFilter.Favorites:
						this.vwRecent.Selected = false;
						this.vwImportant.Selected = false;
						this.vwSaved.Selected = true;

						this.tblCategories.SetGone(true);

						this.lblRecent.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
						this.lblImportant.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
						this.lblSaved.SetTextColor(Color.White);

						this.lblRecentIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
						this.lblImportantIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
						this.lblSavedIcon.SetTextColor(Color.White);

						break;
				}
			});
		}

		/// <summary>
		/// Called by category cells through this host; it passes the category's id and name to the
		/// view model.
		/// </summary>
		public void OnCategorySelected(BulletinCategory category)
		{
			base.ExecuteMethod("OnCategorySelected", delegate {

				this.ViewModel.SetFilterCategory(category.bulletin_category_id, category.name, true);
			});
		}

		public void ClearNotificationIfNeeded()
		{
			base.ExecuteMethod("ClearNotificationIfNeeded", delegate {

				this.ViewModel.ClearNotificationIfNeeded();
			});
		}

		#region Event Handlers

		/// <summary>
		/// Runs on the main thread because the refresh layout invokes this callback directly.
		/// </summary>
		private void RefreshLayout_RefreshRequested()
		{
			base.ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", delegate {

				this.ViewModel.DoRefreshData(true, false);
			});
		}

		private void vwRecent_Click(object sender, EventArgs e)
		{
			base.ExecuteMethod("vwRecent_Click", delegate {

				this.ViewModel.SetFilter(BulletinsViewModel.BulletinFilter.Recent, true);
			});
		}

		/// <summary>
		/// Tapping the "important" tile selects the Unread filter.
		/// </summary>
		private void vwImportant_Click(object sender, EventArgs e)
		{
			base.ExecuteMethod("vwImportant_Click", delegate {

				this.ViewModel.SetFilter(BulletinsViewModel.BulletinFilter.Unread, true);
			});
		}

		/// <summary>
		/// Tapping the "saved" tile selects the Favorites filter.
		/// </summary>
		private void vwSaved_Click(object sender, EventArgs e)
		{
			base.ExecuteMethod("vwSaved_Click", delegate {

				this.ViewModel.SetFilter(BulletinsViewModel.BulletinFilter.Favorites, true);
			});
		}

		/// <summary>
		/// ShowMore runs its own ExecuteMethod wrapper, so this handler calls it directly.
		/// </summary>
		private void lblMore_Click(object sender, EventArgs e)
		{
			this.ShowMore();
		}

		#endregion

		#region Controls

		/// <summary>
		/// Each control is looked up by id on every access, so it always refers to the current
		/// view.
		/// </summary>
		protected ListView lvData => this.GetControl<ListView>(Resource.Id.lv_data);

		protected Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout srlRefresh => this.GetControl<Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout>(Resource.Id.srl_refresh);

		protected TextView lblRecent => this.GetControl<TextView>(Resource.Id.lbl_filter_recent);
		protected TextView lblRecentIcon => this.GetControl<TextView>(Resource.Id.lbl_filter_recent_icon);
		protected LinearLayout vwRecent => this.GetControl<LinearLayout>(Resource.Id.vw_filter_recent);

		protected TextView lblImportant => this.GetControl<TextView>(Resource.Id.lbl_filter_important);
		protected TextView lblImportantIcon => this.GetControl<TextView>(Resource.Id.lbl_filter_important_icon);
		protected LinearLayout vwImportant => this.GetControl<LinearLayout>(Resource.Id.vw_filter_important);

		protected TextView lblSaved => this.GetControl<TextView>(Resource.Id.lbl_filter_saved);
		protected TextView lblSavedIcon => this.GetControl<TextView>(Resource.Id.lbl_filter_saved_icon);
		protected LinearLayout vwSaved => this.GetControl<LinearLayout>(Resource.Id.vw_filter_saved);

		protected LinearLayout vwMoreButton => this.GetControl<LinearLayout>(Resource.Id.vw_more_filter);
		protected TextView lblMore => this.GetControl<TextView>(Resource.Id.fa_menu);

		protected AndroidX.RecyclerView.Widget.RecyclerView tblCategories => this.GetControl<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.tbl_categories_filter);

		#endregion
	}
}
