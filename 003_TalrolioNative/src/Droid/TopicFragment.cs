/*
 * Shows one topic of a faction as a pull-to-refresh, infinitely scrolling list of threads, with
 * tag and sort pickers, a debounced search box and an add-thread button. OnViewCreated builds the
 * view model from the route faction and topic index. The view model then pushes rows back through
 * BindData and AddData, which create the list adapter on their first call and swap its data
 * afterwards. Loading starts straight away for the first pager page, or later when the pager makes
 * the fragment visible. _hasStarted records that loading has begun, which gates OnAppear on resume
 * and restarts a recreated view's new view model at once. A thread made through the create screen
 * is opened when its result comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Android.Graphics;
using Android.Text;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.Native.Droid.Cells;
using System.Threading.Tasks;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	#region TopicFragment
	public class TopicFragment : BaseFragment, ITopicView, IDataListViewModelView<Thread>, IViewModelView, IThreadHost
	{
		#region Constructor
		/// <summary>
		/// The routing values are only stored here; the view model that depends on them is built in
		/// OnViewCreated.
		/// </summary>
		public TopicFragment(FactionPublic faction, UIContentType contentType, int containerPosition, int routeTopicIndex) : base(nameof(TopicFragment))
		{
			ContainerPosition = containerPosition;
			RouteData = faction;
			RouteTopicIndex = routeTopicIndex;
		}
		#endregion
		#region Controls
		protected TextView icnTag { get { return GetControl<TextView>(Resource.Id.icnTag); } }
		protected TextView lblTag { get { return GetControl<TextView>(Resource.Id.lblTag); } }
		protected LinearLayout vwTag { get { return GetControl<LinearLayout>(Resource.Id.vwTag); } }
		protected TextView icnSort { get { return GetControl<TextView>(Resource.Id.icnSort); } }
		protected TextView lblSort { get { return GetControl<TextView>(Resource.Id.lblSort); } }
		protected LinearLayout vwSort { get { return GetControl<LinearLayout>(Resource.Id.vwSort); } }
		protected Button btnAdd { get { return GetControl<Button>(Resource.Id.btnAdd); } }
		protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
		protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }
		protected EditText txtSearch { get { return GetControl<EditText>(Resource.Id.txtSearch); } }
		#endregion
		#region Public Properties
		public FactionPublic RouteData { get; set; }
		public TopicDetailViewModel ViewModel { get; set;}
		public CoreArrayAdapter<Thread> ListAdapter { get; set; }
		/// <summary>
		/// Reads through ViewModel, so it is only usable after OnViewCreated has run.
		/// </summary>
		public FactionPublic Faction { get { return ViewModel.Faction; } }
		public int RouteTopicIndex { get; set; }
		public int ContainerPosition { get; set; }
		#endregion
		#region Methods
		public override void ScrollToTop()
		{
			ExecuteMethod(nameof(ScrollToTop), () =>
			{
				lvData.SmoothScrollToPosition(0);
			});
		}
		#endregion
		#region Methods - OnCreate
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return ExecuteFunction<View>(nameof(OnCreateView), () =>
			{
				var view = inflater.Inflate(Resource.Layout.FragmentTopicDetail, null);

				return view;
			});
		}
		#endregion
		#region Methods - OnViewCreated
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			ExecuteMethod(nameof(OnViewCreated), () =>
			{
				base.OnViewCreated(view, savedInstanceState);

				// Bind data
				var topicConfig = RouteData.config.topics[RouteTopicIndex];
				// RouteTopicIndex must be a valid index into the faction's configured topics.
				ViewModel = new TopicDetailViewModel(this, RouteData, topicConfig.topic_id);
				// Reset so the next BindData or AddData builds a fresh adapter for this view's
				// list.
				ListAdapter = null;

				// Setup infinite scroll
				InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);

				// Refresh feed
				srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

				// Wire events
				vwTag.Click += vwTag_Click;
				vwSort.Click += vwSort_Click;
				btnAdd.Click += btnAdd_Click;
				txtSearch.FocusChange += txtSearch_FocusChange;
				txtSearch.TextChanged += txtSearch_TextChanged;

				// With no topic loaded, the add button stays hidden; BindTopic later shows or
				// hides it by the topic's locked flag.
				if (ViewModel.Topic != null)
				{
					btnAdd.SetGone(ViewModel.Topic.locked);
				}
				else
				{
					btnAdd.SetGone(true);
				}

				txtSearch.SetHintTextColor(_ViewExtensions.ConvertHexToColor("#999999"));
				txtSearch.Hint = ViewModel.Text_SearchPlaceholder;

				BindTags();
				// With no argument, ApplySearchMode only styles the box for the current mode,
				// which starts as not searching.
				ApplySearchMode();

				// Start
				if (ContainerPosition == 0 || _hasStarted)
				{
					// Only the page at container position 0 starts at once; other pages wait for
					// OnMadeVisibleInPager unless an earlier view of this fragment already
					// started.
					ViewModel.Start();
					_hasStarted = true;
				}
			});
		}
		#endregion
		#region Methods - OnResume
		private bool _hasStarted;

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
		#endregion
		#region Methods - OnPause
		public override void OnPause()
		{
			ExecuteMethod(nameof(OnPause), () =>
			{
				// Unlike OnResume, this calls OnDisappear whether or not the view model has
				// started.
				ViewModel.OnDisappear();
				base.OnPause();
			});
		}
		#endregion
		#region Methods - OnDestroy
		public override void OnDestroyView()
		{
			ExecuteMethod("OnDestroy", () =>
			{
				txtSearch.FocusChange -= txtSearch_FocusChange;
			});

			base.OnDestroyView();
		}
		#endregion
		#region Methods - OnMadeVisibleInPager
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
		#endregion
		#region Methods - ActivityResult
		int _editRequestCode = 84;
		/// <summary>
		/// Passed to StartActivityForResult in PromptAddThread and matched in OnActivityResult.
		/// </summary>
		int _createRequestCode = 85;
		public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			if (requestCode == _createRequestCode)
			{
				// The created thread is read back as JSON from the result intent; when none comes
				// back, nothing is opened.
				var created = this.GetContentChangedResultJson<Talrolio.SDK.Models.Thread>(data);
				if (created != null)
				{
					var route = ThreadDetailActivity.CreateRoute(ViewModel.Faction, created, 1, null);
					this.StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(route, true, Resource.Animation.slide_up_in, Resource.Animation.hold);
				}
			}
		}
		#endregion
		#region SDKView Methods
		public void BindData(bool live_data, List<Talrolio.SDK.Models.Thread> data)
		{
			ExecuteMethodOnMainThread(nameof(BindData), () =>
			{
				// The first call builds the adapter over ViewModel.Data and attaches it. Later
				// calls swap in the list the view model passes and notify the ListView to redraw.
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<Thread>(this, Activity, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else
				{
					ListAdapter.ReplaceData(data);
					ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		public void AddData(List<Talrolio.SDK.Models.Thread> data)
		{
			ExecuteMethodOnMainThread(nameof(AddData), () =>
			{
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<Thread>(this, Activity, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else
				{
					// The adapter is given the view model's full Data rather than only the new
					// batch, so it holds every page loaded so far.
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		public void OnDataRefreshing(bool refreshing)
		{
			ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
			{
				// Drives the swipe-refresh spinner from the view model's refresh state.
				srlRefresh.Refreshing = refreshing;
			});
		}

		public void OnDataGettingMore(bool gettingMore)
		{
		}
		#endregion
		#region LVDAdapter Methods
		private CoreCell<Thread> CellCreate(int position, View convertView, ViewGroup parent)
		{
			return ExecuteFunction<CoreCell<Thread>>(nameof(CellCreate), () =>
			{
				var item = ViewModel.Data[position];

				CoreCell<Thread> result;

				// ui_token picks the cell: "text" gives CellForumTopicText, "header" gives
				// CellForumTopicSummary, and anything else gives CellForumThreadSimple.
				// CellGetType must map the tokens the same way.
				switch (item.ui_token)
				{
					case "text":
						result = new CellForumTopicText();
						break;
					case "header":
						result = new CellForumTopicSummary();
						break;
					default:
						result = new CellForumThreadSimple();
						break;
				}

				return result;
			});
		}

		private Type CellGetType(int position)
		{
			return ExecuteFunction<Type>(nameof(CellGetType), () =>
			{
				// Must report the same type CellCreate builds for this position, so keep the two
				// switches in step.
				var item = ViewModel.Data[position];

				var result = typeof(CellForumThreadSimple);

				switch (item.ui_token)
				{
					case "text":
						result = typeof(CellForumTopicText);
						break;
					case "header":
						result = typeof(CellForumTopicSummary);
						break;
					default:
						result = typeof(CellForumThreadSimple);
						break;
				}

				return result;
			});
		}
		#endregion
		#region ITopicView Methods
		public void DoTagFilter(TopicTag tag)
		{
			ExecuteMethod(nameof(DoTagFilter), () =>
			{
				// The view model stores tag ids as strings, so the numeric topic_tag_id is
				// converted before comparing. An unknown tag leaves the filter unchanged.
				var t = ViewModel.Tags.FirstOrDefault(x => x.id == tag.topic_tag_id.ToString());
				if (t != null)
				{
					ViewModel.SetFilter(t, true);
				}
			});
		}

		public void BindTopic()
		{
			ExecuteMethodOnMainThread(nameof(BindTopic), () =>
			{
				// Are you locked?
				btnAdd.SetGone(ViewModel.Topic.locked);
			});
		}

		public void BindTags()
		{
			ExecuteMethod(nameof(BindTags), () =>
			{
				// The tag picker appears only when there are two or more tags.
				if (ViewModel.Tags != null && ViewModel.Tags.Count > 1)
				{
					vwTag.SetGone(false);
					lblTag.SetGone(false);
					icnTag.SetGone(false);
				}
				else
				{
					vwTag.SetGone(true);
					lblTag.SetGone(true);
					icnTag.SetGone(true);
				}
			});
		}

		public void BindFilters()
		{
			ExecuteMethod(nameof(BindFilters), () =>
			{
				// FilterTag and OrderBy must already be set, because their names are read
				// directly.
				lblTag.Text = ViewModel.FilterTag.name;
				lblSort.Text = ViewModel.OrderBy.name;

				// Are we filtering on tags?
				if (ViewModel.FilterTag == ViewModel.Tags.FirstOrDefault())
				{
					vwTag.SetBackgroundResource(Resource.Drawable.borderround_active_left);
					lblTag.SetTextColor(_ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active));
					icnTag.SetTextColor(_ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active));
				}
				else
				{
					vwTag.SetBackgroundResource(Resource.Drawable.borderround_dark_left);
					lblTag.SetTextColor(Color.White);
					icnTag.SetTextColor(Color.White);
				}

				// Are we filtering on sort?
				if (ViewModel.OrderBy == ViewModel.Orders.FirstOrDefault())
				{
					vwSort.SetBackgroundResource(Resource.Drawable.borderround_active_left);
					lblSort.SetTextColor(_ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active));
					icnSort.SetTextColor(_ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active));
				}
				else
				{
					vwSort.SetBackgroundResource(Resource.Drawable.borderround_dark_left);
					lblSort.SetTextColor(Color.White);
					icnSort.SetTextColor(Color.White);
				}
			});
		}
		#endregion
		#region Search
		string _lastSearchRequestString = null;
		DateTime? _lastSearchRequest = null;
		protected void DoSearchAfterDelay(string searchString)
		{
			ExecuteMethod(nameof(DoSearchAfterDelay), () =>
			{
				// Debounce: each keystroke records its text and time, then a background task waits
				// 550 ms. It searches only if no newer request arrived in the meantime, checked
				// both by elapsed time (at least 0.54 s) and by the text still matching. For
				// example, typing "a" then "ab" quickly makes the "a" task find a newer request
				// and drop, while the "ab" task searches.
				_lastSearchRequestString = searchString;
				_lastSearchRequest = DateTime.UtcNow;
				Task.Run(async () =>
				{
					await Task.Delay(550);
					try
					{
						if ((DateTime.UtcNow - _lastSearchRequest.GetValueOrDefault()).TotalSeconds >= 0.54)
						{
							if (_lastSearchRequestString == searchString)
							{
								// This runs on a thread-pool thread, not the main thread; any
								// exception is logged rather than propagated.
								ViewModel.DoSearch(_lastSearchRequestString);
							}
						}
					}
					catch (Exception ex)
					{
						LogError(ex, "DoSearchAfterDelay");
					}
				});
			});
		}
		#endregion
		#region Search Mode
		bool _searching = false;
		protected void ApplySearchMode()
		{
			ApplySearchMode(null);
		}
		protected void ApplySearchMode(bool? searching)
		{
			ExecuteMethod(nameof(ApplySearchMode), () =>
			{
				// A new value is stored; when leaving search mode, focus is cleared and the
				// keyboard hidden. The method then calls itself with null to apply the styling. A
				// null or unchanged value only applies the layout for the current mode.
				if (searching != null && searching != _searching)
				{
					_searching = searching.Value;

					if (!_searching)
					{
						HideKeyboard();
						txtSearch.ClearFocus();
					}

					ApplySearchMode();
				}
				else
				{
					// Layout
					if (_searching)
					{
						txtSearch.Background = _ViewExtensions.ConvertHexToDrawable(CoreAssumptions.COLOR_BackGrey);
					}
					else
					{
						txtSearch.Background = _ViewExtensions.ConvertHexToDrawable(CoreAssumptions.COLOR_SuperLight);
					}

					if (!_searching)
					{
						HideKeyboard();
						txtSearch.ClearFocus();
					}
					else
					{
						txtSearch.RequestFocus();
					}
				}
			});
		}
		#endregion
		#region UI Helpers
		protected void PromptTags()
		{
			ExecuteMethod(nameof(PromptTags), () =>
			{
				// The popup is anchored to the tag button, with one item per tag. Each item id is
				// the tag's index, which TagMenuClicked uses to look the tag back up.
				var popupMenu = new PopupMenu(Context, vwTag);

				var fontAwesome = FontLoader.GetFont(Activity.Assets, CoreAssumptions.FONT_AWESOME);
				var fontMedium = FontLoader.GetFont(Activity.Assets, CoreAssumptions.FONT_MEDIUM);

				for (int A = 0; A < ViewModel.Tags.Count; A++)
				{
					var byArtist = ViewModel.Tags[A];
					var icon = "\uf02b";

					var labelText = icon + "  " + byArtist.name;
					var spanTxt = new SpannableString(labelText);
					// The icon and the name are styled separately: the icon in the icon font, the
					// name in the medium font at 16 dip, both in the active colour.
					spanTxt.SetStyleSpan(labelText, icon, TypefaceStyle.Normal, _ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active), fontAwesome);
					spanTxt.SetStyleSpan(labelText, byArtist.name, TypefaceStyle.Normal, _ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active), fontMedium, _ViewExtensions.ToDip(16, Context));

					popupMenu.Menu.Add(0, A, A, spanTxt);
				}

				popupMenu.MenuItemClick += TagMenuClicked;
				popupMenu.Show();
			});
		}
		protected void TagMenuClicked(object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod(nameof(TagMenuClicked), () =>
			{
				// ItemId is a list index, so it is checked against the current Tags count before
				// indexing.
				if (ViewModel.Tags != null && args.Item.ItemId < ViewModel.Tags.Count)
				{
					var item = ViewModel.Tags[args.Item.ItemId];
					ViewModel.SetFilter(item, true);
				}
			});
		}

		protected void PromptSort()
		{
			ExecuteMethod(nameof(PromptSort), () =>
			{
				// Mirrors PromptTags over Orders; SortMenuClicked maps the item index back to a
				// sort order.
				var popupMenu = new PopupMenu(Context, vwSort);

				var fontAwesome = FontLoader.GetFont(Activity.Assets, CoreAssumptions.FONT_AWESOME);
				var fontMedium = FontLoader.GetFont(Activity.Assets, CoreAssumptions.FONT_MEDIUM);

				for (int A = 0; A < ViewModel.Orders.Count; A++)
				{
					var byArtist = ViewModel.Orders[A];
					var icon = "\uf02b";

					var labelText = icon + "  " + byArtist.name;
					var spanTxt = new SpannableString(labelText);
					spanTxt.SetStyleSpan(labelText, icon, TypefaceStyle.Normal, _ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active), fontAwesome);
					spanTxt.SetStyleSpan(labelText, byArtist.name, TypefaceStyle.Normal, _ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Active), fontMedium, _ViewExtensions.ToDip(16, Context));

					popupMenu.Menu.Add(0, A, A, spanTxt);
				}

				popupMenu.MenuItemClick += SortMenuClicked;
				popupMenu.Show();
			});
		}
		protected void SortMenuClicked(object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod(nameof(SortMenuClicked), () =>
			{
				if (ViewModel.Orders != null && args.Item.ItemId < ViewModel.Orders.Count)
				{
					var item = ViewModel.Orders[args.Item.ItemId];
					ViewModel.SetSort(item);
				}
			});
		}

		protected void PromptAddThread()
		{
			ExecuteMethodAsync(nameof(PromptAddThread), async () =>
			{
				try
				{
					// A loading HUD is shown while the topic's tags are fetched. The create screen
					// then opens with those tags, an empty title and body, and EditMode off. Any
					// failure shows an error HUD for 1500 ms instead.
					HUD.Show(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));
					var tags = await TalrolioApp.TopicTagsGetAsync(ViewModel.Topic.faction_id, ViewModel.Topic.topic_id, 0, int.MaxValue);
					HUD.Dismiss();
					var route = ThreadCreateActivity.CreateRoute(new ThreadCreateActivity.RouteInfo()
					{
						PostText = Container.TalrolioApp.GetLocalizedText(I18NToken.Post, "Post").ToUpper(),
						topic_id = ViewModel.Topic.topic_id,
						faction_id = ViewModel.Topic.faction_id,
						EditMode = false,
						Body = string.Empty,
						Title = string.Empty,
						TopicTags = tags.items
					});
					// _createRequestCode ties the result back to OnActivityResult, which opens the
					// new thread.
					this.StartActivityForResult<ThreadCreateActivity, ThreadCreateActivity.RouteInfo>(route, _createRequestCode, true, Resource.Animation.in_bottom, 0);
				}
				catch (Exception)
				{
					HUD.ShowErrorWithStatus(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.EmailAppInviteManualInstructions, "Unable to load topic. Please try again in a few moments."), 1500);
				}
			});
		}
		#endregion
		#region Events
		private void RefreshLayout_RefreshRequested()
		{
			ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
			{
				ViewModel.DoRefreshData(true, false);
			});
		}

		private void vwTag_Click(object sender, EventArgs e)
		{
			PromptTags();
		}

		private void vwSort_Click(object sender, EventArgs e)
		{
			PromptSort();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			PromptAddThread();
		}

		private void txtSearch_FocusChange(object sender, View.FocusChangeEventArgs e)
		{
			ExecuteMethod(nameof(txtSearch_FocusChange), () =>
			{
				// Only gaining focus switches into search mode; losing focus does nothing here.
				if (e.HasFocus)
				{
					ApplySearchMode(true);
				}
			});
		}

		private void txtSearch_TextChanged(object sender, Android.Text.TextChangedEventArgs args)
		{
		    ExecuteMethod(nameof(txtSearch_TextChanged), () =>
		    {
				// Reads the whole current text rather than the change, so each keystroke schedules
				// a search for the full query.
				var searchString = txtSearch.Text;
				DoSearchAfterDelay(searchString);
		    });
		}
		#endregion
	}
	#endregion
}
