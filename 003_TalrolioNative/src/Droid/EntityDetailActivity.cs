/*
 * Hosts the list of details for one entity and lets the user sort it, filter it by group and
 * search it. OnCreate reads the route built by CreateRoute, creates EntityDetailViewModel from the
 * route's faction and entity, wires the controls and starts the view model. Results come back
 * through the IEntityDetailView methods, which build or refresh a CoreArrayAdapter over
 * ViewModel.Data, and CellCreate and CellGetType pick a cell class for each row from its ui_tag.
 * Sort and group choices go through popup menus whose item ids are list indexes, and typed text is
 * debounced before ViewModel.DoSearch runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using UI = DK.Ostebaronen.Droid.ViewPagerIndicator;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;

namespace Talrolio.Native.Droid
{
	[Activity(Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio", WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden)]
	public class EntityDetailActivity : BaseActivity, IEntityDetailView
	{
		#region Constructors
		public EntityDetailActivity()
			: base(nameof(EntityDetailActivity))
		{
		}

		/// <summary>
		/// Bundles the arguments that callers pass to StartActivity; OnCreate reads the same
		/// RouteInfo back with GetRoute.
		/// </summary>
		public static RouteInfo CreateRoute(FactionPublic faction, Entity entity)
		{
			return new RouteInfo()
			{
				Entity = entity,
                Faction = faction,
			};
		}
		#endregion Constructors

		#region Controls
		protected TextView btnClose => GetControl<TextView>(Resource.Id.btnClose);
		protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);
		protected TextView icnSort => GetControl<TextView>(Resource.Id.icnSort);
		protected TextView lblSort => GetControl<TextView>(Resource.Id.lblSort);
		protected LinearLayout vwSort => GetControl<LinearLayout>(Resource.Id.vwSort);
		protected TextView icnGroup => GetControl<TextView>(Resource.Id.icnGroup);
		protected TextView lblGroup => GetControl<TextView>(Resource.Id.lblGroup);
		protected LinearLayout vwGroup => GetControl<LinearLayout>(Resource.Id.vwGroup);
		protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
		protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
		protected EditText txtSearch => GetControl<EditText>(Resource.Id.txtSearch);
		#endregion Controls

		#region Public Properties
		public RouteInfo Route { get; set; }

		/// <summary>
		/// Only valid after OnCreate has set Route.
		/// </summary>
		public FactionPublic Faction => Route.Faction;

		public EntityDetailViewModel ViewModel { get; set; }

		public CoreArrayAdapter<EntityDetail> ListAdapter { get; set; }

		/// <summary>
		/// Route information for this activity
		/// </summary>
		public class RouteInfo
		{
			public Entity Entity { get; set; }
			public FactionPublic Faction { get; set; }
		}
		#endregion Public Properties

		#region Public Methods
		protected override void OnCreate(Bundle savedInstanceState)
		{
			// The steps must run in this order. The route is read before the view model is built
			// from it, and SetContentView runs before any GetControl-backed property is used.
			// ViewModel.Start runs last, so the list and the handlers are already wired when data
			// arrives.
			ExecuteMethod(nameof(OnCreate), () =>
			{
				base.OnCreate(savedInstanceState);

				// read route data
				Route = this.GetRoute<EntityDetailActivity.RouteInfo>();

				// setup view model
				ViewModel = new EntityDetailViewModel(this, Route.Faction, Route.Entity);

				// set window view content
				SetContentView(Resource.Layout.EntityDetail);

				// init list behavior and attach to lv
				InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);

				// bind controls
				btnClose.Click += btnClose_Click;
				srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;
				vwSort.Click += vwSort_Click;
				txtSearch.FocusChange += txtSearch_FocusChange;
				txtSearch.TextChanged += txtSearch_TextChanged;
				vwGroup.Click += vwGroup_Click;

				// With no groups, the whole group pill is hidden. Otherwise it starts with the
				// current filter's desc, and BindFilters later replaces that with the filter's
				// name.
				if (ViewModel.Groups.Count == 0)
				{
					vwGroup.SetHidden(true);
					lblGroup.SetHidden(true);
					icnGroup.SetHidden(true);
				}
				else
				{
					lblGroup.Text = ViewModel.GroupFilter?.desc;
				}

				// bind unchanging data
				lblHeader.Text = ViewModel.Entity.name;
				txtSearch.SetHintTextColor(_ViewExtensions.ConvertHexToColor("#999999"));
				txtSearch.Hint = ViewModel.Text_SearchPlaceholder;
                // Applies the non-searching look at start, because _searching starts false and no
                // value is passed.
                ApplySearchMode();

                // initialize and try to load
                ViewModel.Start();
			});
		}

        /// <summary>
        /// Handle destroy
        /// </summary>
        protected override void OnDestroy()
        {
            ExecuteMethod(nameof(OnDestroy), () =>
			{
                // Only the focus handler is detached here, and this happens before base.OnDestroy.
                txtSearch.FocusChange -= txtSearch_FocusChange;
			});

            base.OnDestroy();
        }

		/// <summary>
		/// Handle resume of the acrivity
		/// </summary>
		protected override void OnResume()
		{
			ExecuteMethod(nameof(OnResume), () =>
			{
				base.OnResume();
				// OnAppear runs after base.OnResume, and OnDisappear runs before base.OnPause, so
				// the view model is active only while the activity is resumed.
				ViewModel.OnAppear();
			});
		}

		/// <summary>
		/// Handle pause of the acrivity
		/// </summary>
		protected override void OnPause()
		{
			ExecuteMethod(nameof(OnPause), () =>
			{
				ViewModel.OnDisappear();
				base.OnPause();
			});
		}
		#endregion Public Methods

		#region Event Handlers
		/// <summary>
		/// Navigate back
		/// </summary>
		public override void OnBackPressed()
		{
            // The keyboard is hidden and the transition overridden after base.OnBackPressed, so
            // going back uses the same animation pair as btnClose.
            base.OnBackPressed();
            HideKeyboard();
			OverridePendingTransitionDefault(Resource.Animation.open_enter, Resource.Animation.open_exit);
		}
		#endregion Event Handlers

		#region IEntityDetailView Methods
		/// <summary>
		/// Builds the adapter on the first call and clears the list's selection; later calls swap
		/// in ViewModel.Data and notify the list. The list always shows ViewModel.Data.
		/// </summary>
		public void BindData(bool live_data, List<EntityDetail> data)
		{
			ExecuteMethodOnMainThread(nameof(BindData), () =>
			{
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<EntityDetail>(this, this, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
					lvData.ClearChoices();
				}
				else
				{
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		/// <summary>
		/// Behaves like BindData except that the first build does not clear choices; both paths
		/// rebind the whole ViewModel.Data rather than appending rows.
		/// </summary>
		public void AddData(List<EntityDetail> data)
		{
			ExecuteMethodOnMainThread(nameof(AddData), () =>
			{
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<EntityDetail>(this, this, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else
				{
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		public void BindFilters()
		{
			ExecuteMethod(nameof(BindFilters), () =>
			{
				// The first entry of Orders and of Groups counts as the default. A default choice
				// gets the green pill with the active colour, and any other choice gets the grey
				// pill with white text.
				lblSort.Text = ViewModel.OrderBy.name;
				lblGroup.Text = ViewModel.GroupFilter?.name;

				if (ViewModel.OrderBy == ViewModel.Orders.FirstOrDefault())
				{
					vwSort.SetBackgroundResource(Resource.Drawable.pill_green);
					lblSort.SetTextColor(_ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active));
					icnSort.SetTextColor(_ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active));
				}
				else
				{
					vwSort.SetBackgroundResource(Resource.Drawable.pill_grey);
					lblSort.SetTextColor(Color.White);
					icnSort.SetTextColor(Color.White);
				}

				// Group styling is skipped when there are no groups, because OnCreate hid the
				// group pill in that case.
				if (ViewModel.Groups.Count > 0)
				{
					if (ViewModel.GroupFilter == ViewModel.Groups.FirstOrDefault())
					{
						vwGroup.SetBackgroundResource(Resource.Drawable.pill_green);
						lblGroup.SetTextColor(_ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active));
						icnGroup.SetTextColor(_ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active));
					}
					else
					{
						vwGroup.SetBackgroundResource(Resource.Drawable.pill_grey);
						lblGroup.SetTextColor(Color.White);
						icnGroup.SetTextColor(Color.White);
					}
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
		#endregion IEntityDetailView Methods

		#region ListCells
		private CoreCell<EntityDetail> CellCreate(int position, View convertView, ViewGroup parent)
		{
			return ExecuteFunction(nameof(CellCreate), () =>
			{
				// Keep this mapping identical to the one in CellGetType. An unknown or null ui_tag
				// falls to the default branch and gives CellEntityDetail.
				var ret = ViewModel.Data[position];

				switch (ret.ui_tag)
				{
					case "text": return new CellEntityDetailText();
					case "header": return new CellEntityDetailHead();
					case "hti": return new CellEntityDetailInfo();
					default: return new CellEntityDetail();
				}
			});
		}

		private System.Type CellGetType(int position)
		{
			return ExecuteFunction(nameof(CellGetType), () =>
			{
				// Same ui_tag mapping as CellCreate, but it returns the cell type instead of a new
				// instance.
				var ret = ViewModel.Data[position];
				switch (ret.ui_tag)
				{
					case "text": return typeof(CellEntityDetailText);
					case "header": return typeof(CellEntityDetailHead);
					case "hti": return typeof(CellEntityDetailInfo);
					default: return typeof(CellEntityDetail);
				}
			});
		}
		#endregion ListCells

		#region Support Methods
		/// <summary>
		/// Debounce state holding the time and text of the latest search request; each delayed task
		/// reads it to tell whether newer input has arrived.
		/// </summary>
		DateTime? _lastSearchRequest;
		string _lastSearchRequestString;
		/// <summary>
		/// Whether the search box is in searching mode; only ApplySearchMode(bool?) changes it.
		/// </summary>
		bool _searching;

		/// <summary>
		/// Do search after delay period
		/// </summary>
		protected void DoSearchAfterDelay(string searchString)
		{
			ExecuteMethod(nameof(DoSearchAfterDelay), () =>
			{
				_lastSearchRequestString = searchString;
				_lastSearchRequest = DateTime.UtcNow;
				// Each keystroke starts its own delayed task, and a task searches only if its text
				// is still the latest and the request is at least 0.54s old. For example, with
				// typing at 0s and 0.3s, the first task wakes at 0.55s, sees a request 0.25s old
				// and does nothing. The second task wakes at 0.85s, sees 0.55s and searches.
				Task.Run(async () =>
				{
					await Task.Delay(550);
					try
					{
						if (_lastSearchRequest.HasValue && ((DateTime.UtcNow - _lastSearchRequest.Value).TotalSeconds >= 0.54))
						{
							if (_lastSearchRequestString == searchString)
							{
								ViewModel.DoSearch(_lastSearchRequestString);
							}
						}
					}
					catch (Exception ex)
					{
						// The task body runs off the main thread; an exception is logged and ends
						// only that task.
						LogError(ex, nameof(DoSearchAfterDelay));
					}
				});
			});
		}

        /// <summary>
        /// Apply the current search mode
        /// </summary>
        protected void ApplySearchMode()
        {
            ApplySearchMode(null);
        }

        /// <summary>
        /// Apply the current search mode
        /// </summary>
        protected void ApplySearchMode(bool? searching)
		{
			ExecuteMethod(nameof(ApplySearchMode), () =>
			{
                // A new value is stored, and the parameterless overload then re-enters this method
                // with null to apply the look. A null or unchanged value goes straight to applying
                // the background and focus for the current _searching.
                if ((searching != null) && (searching.Value != _searching))
                {
                    _searching = searching.Value;

                    if (_searching == false)
                    {
                        HideKeyboard();
                        txtSearch.ClearFocus();
                    }

                    ApplySearchMode();
                }
                else
                {
                    if (_searching == true)
                    {
                        txtSearch.Background = _ViewExtensions.ConvertHexToDrawable(CoreAssumptions.COLOR_BackGrey);
                    }
                    else
                    {
                        txtSearch.Background = _ViewExtensions.ConvertHexToDrawable(CoreAssumptions.COLOR_SuperLight);
                    }

                    if (_searching == false)
                    {
                        HideKeyboard();
                        txtSearch.ClearFocus();
                    }
                    else
                    {
                        // Searching mode keeps focus on the box; leaving that mode hides the
                        // keyboard and drops focus.
                        txtSearch.RequestFocus(FocusSearchDirection.Down);
                    }
                }
			});
		}

		/// <summary>
		/// Sort prompt
		/// </summary>
		protected void PromptSort()
		{
			ExecuteMethod(nameof(PromptSort), () =>
			{
				var popupMenu = new PopupMenu(this, vwSort);

				var iconFont = FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME);
				var textFont = FontLoader.GetFont(Assets, CoreAssumptions.FONT_MEDIUM);

				for (int i = 0; i < ViewModel.Orders.Count; i++)
				{
					var order = ViewModel.Orders[i];

					// A fixed glyph drawn in the icon font comes before each order name; the name
					// part gets the text font and a 16dp size argument.
					var textIcon = "\uf02b";
					var textValue = textIcon + "  " + order.name;
					var spannableText = new SpannableString(textValue);
					spannableText.SetStyleSpan(textValue, textIcon, TypefaceStyle.Normal, _ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active), iconFont, 0);
					spannableText.SetStyleSpan(textValue, order.name, TypefaceStyle.Normal, _ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active), textFont, 16.ToDip(this));

					// The item id and the order are both the index i, which SortMenuClicked uses
					// to look the order back up.
					popupMenu.Menu.Add(0, i, i, spannableText);
				}

				// A new popup and a new subscription are created on each prompt.
				popupMenu.MenuItemClick += SortMenuClicked;
				popupMenu.Show();
			});
		}

		/// <summary>
		/// Handle menu click
		/// </summary>
		protected void SortMenuClicked(object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod(nameof(SortMenuClicked), () =>
			{
				// The bounds check keeps an item id that no longer fits from indexing past the
				// current Orders list.
				if ((ViewModel.Orders != null) && (args.Item.ItemId < ViewModel.Orders.Count))
				{
					var order = ViewModel.Orders[args.Item.ItemId];
					ViewModel.SetSort(order);
				}
			});
		}

		/// <summary>
		/// Group prompt
		/// </summary>
		protected void PromptGroup()
		{
			ExecuteMethod(nameof(PromptGroup), () =>
			{
				// Works like PromptSort but over Groups; GroupMenuClicked maps each item id back
				// to a Groups index.
				var popupMenu = new PopupMenu(this, vwGroup);

				var iconFont = FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME);
				var textFont = FontLoader.GetFont(Assets, CoreAssumptions.FONT_MEDIUM);

				for (int i = 0; i < ViewModel.Groups.Count; i++)
				{
					var group = ViewModel.Groups[i];

					var textIcon = "\uf02b";
					var textValue = textIcon + "  " + group.name;
					var spannableText = new SpannableString(textValue);
					spannableText.SetStyleSpan(textValue, textIcon, TypefaceStyle.Normal, _ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active), iconFont, 0);
					spannableText.SetStyleSpan(textValue, group.name, TypefaceStyle.Normal, _ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active), textFont, 16.ToDip(this));

					popupMenu.Menu.Add(0, i, i, spannableText);
				}

				popupMenu.MenuItemClick += GroupMenuClicked;
				popupMenu.Show();
			});
		}

		/// <summary>
		/// Handle menu click
		/// </summary>
		protected void GroupMenuClicked(object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod(nameof(GroupMenuClicked), () =>
			{
				if ((ViewModel.Groups != null) && (args.Item.ItemId < ViewModel.Groups.Count))
				{
					var group = ViewModel.Groups[args.Item.ItemId];
					ViewModel.SetGroup(group);
				}
			});
		}
		#endregion Support Methods

		#region Event Handlers
		#region ActionBar
		/// <summary>
		/// Handle back button pressed
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(btnClose_Click), () =>
			{
				HideKeyboard();
				// Closes with the same animation pair that OnBackPressed uses.
				FinishWithAnimation(Resource.Animation.open_enter, Resource.Animation.open_exit);
			});
		}

		/// <summary>
		/// Refresh layout refresh requested
		/// </summary>
		private void RefreshLayout_RefreshRequested()
		{
			ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
			{
				ViewModel.DoRefreshData(true, false);
			});
		}

		/// <summary>
		/// Sort was clicked by user
		/// </summary>
		private void vwSort_Click(object sender, EventArgs e)
		{
			PromptSort();
		}

		/// <summary>
		/// Group was clicked by user
		/// </summary>
		private void vwGroup_Click(object sender, EventArgs e)
		{
			PromptGroup();
		}

        /// <summary>
        /// Focus on search textbox
        /// </summary>
        private void txtSearch_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            ExecuteMethod(nameof(txtSearch_FocusChange), () =>
            {
                // Only gaining focus enters searching mode; losing focus changes nothing here.
                if (e.HasFocus)
                {
                    ApplySearchMode(true);
                }
            });
        }

		/// <summary>
		/// Handle text changed
		/// </summary>
		private void txtSearch_TextChanged(object sender, Android.Text.TextChangedEventArgs args)
		{
			ExecuteMethod(nameof(txtSearch_TextChanged), () =>
			{
				// Every text change, including one that empties the box, schedules a delayed
				// search with the current text.
				var searchString = txtSearch.Text;
				DoSearchAfterDelay(searchString);
			});
		}
		#endregion ActionBar
		#endregion Event Handlers
	}
}
