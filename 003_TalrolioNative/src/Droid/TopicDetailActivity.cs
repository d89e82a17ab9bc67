/*
 * Screen that lists the threads of one forum topic and lets the user filter them by tag, change
 * their order, search, and start a new thread. OnCreate reads the route, builds a
 * TopicDetailViewModel with this activity as its view, wires the controls, then starts the model.
 * The ITopicView methods repaint the list, the tag chip, the filter chips and the refresh spinner
 * from the model's state. The list adapter is created on the first data callback and picks a cell
 * class for each row from the thread's ui_token. Search text is debounced on a background task,
 * and the create-thread screen is opened for a result that leads on to the new thread.
 */
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.ViewModel;
using Talrolio.Native.Droid.Core.Controls;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	[Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
	public class TopicDetailActivity : BaseActivity, ITopicView, IThreadHost
    {
        /// <summary>
        /// Navigation payload for this screen; OnCreate reads it back with GetRoute, and both the
        /// view model and the Faction property depend on it.
        /// </summary>
        public class RouteInfo
        {
            public Topic Topic { get; set; }
            public FactionPublic Faction { get; set; }
        }

		/// <summary>
		/// Builds the route that another screen passes when opening this one.
		/// </summary>
		public static RouteInfo CreateRoute(FactionPublic faction, Topic topic)
		{
			return new RouteInfo()
			{
				Topic = topic,
				Faction = faction
			};
		}

        private int _editRequestCode = 84;
        /// <summary>
        /// Sent with the create-thread screen and matched again in OnActivityResult.
        /// </summary>
        private int _createRequestCode = 85;

        // --- Initialize ----------------------------------------

        public TopicDetailActivity()
            : base("TopicDetailActivity")
        {
        }

        // --- View Model ------------------------------

        public RouteInfo Route { get; set; }
		/// <summary>
		/// Reads through Route, so it is only valid once OnCreate has set Route.
		/// </summary>
		public FactionPublic Faction { get { return this.Route.Faction; } }
        public TopicDetailViewModel ViewModel { get; set; }
        /// <summary>
        /// Null until the first BindData or AddData call creates it.
        /// </summary>
        public CoreArrayAdapter<Thread> ListAdapter { get; set; }

        protected TextView btnClose { get { return GetControl<TextView>(Resource.Id.btnClose); } }
        protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
        protected TextView icnTag { get { return GetControl<TextView>(Resource.Id.icnTag); } }
        protected TextView lblTag { get { return GetControl<TextView>(Resource.Id.lblTag); } }
        protected LinearLayout vwTag { get { return GetControl<LinearLayout>(Resource.Id.vwTag); } }
        protected TextView icnSort { get { return GetControl<TextView>(Resource.Id.icnSort); } }
        protected TextView lblSort { get { return GetControl<TextView>(Resource.Id.lblSort); } }
        protected LinearLayout vwSort { get { return GetControl<LinearLayout>(Resource.Id.vwSort); } }
        protected Button btnAdd { get { return GetControl<Button>(Resource.Id.btnAdd); } }
        protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
        protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlForumRefresh); } }

        protected EditText txtSearch { get { return GetControl<EditText>(Resource.Id.txtSearch); } }

        /// <summary>
        /// Debounce state: written on the UI thread by DoSearchAfterDelay and read by its
        /// background task to tell whether a newer keystroke has arrived.
        /// </summary>
        private string _lastSearchRequestString;
        private DateTime? _lastSearchRequest;
        /// <summary>
        /// True while the search box shows its active look; only ApplySearchMode(bool?) changes it.
        /// </summary>
        private bool _searching;

        // --- Life Cycle ------------------------------

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod("OnCreate", () =>
            {
                base.OnCreate(savedInstanceState);

                // get route
                Route = this.GetRoute<RouteInfo>();

                // setup view model
                this.ViewModel = new TopicDetailViewModel(this, Route.Faction, Route.Topic);

                // grab controls
                SetContentView(Resource.Layout.TopicDetail);
                // Must follow SetContentView, since srlRefresh and lvData are looked up in the
                // inflated layout.
                InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);

                // handle UI events
                btnClose.Click += btnClose_Click;
                // Pull-to-refresh is a property assignment rather than an event subscription, so
                // it replaces any earlier handler.
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;
                vwTag.Click += vwTag_Click;
                vwSort.Click += vwSort_Click;
                btnAdd.Click += btnAdd_Click;
                txtSearch.FocusChange += txtSearch_FocusChange;
                txtSearch.TextChanged += txtSearch_TextChanged;

                // paint contents
                lblHeader.Text = ViewModel.Text_Topic;
                // A locked topic hides the add button, so no thread can be started from this
                // screen.
                btnAdd.SetGone(ViewModel.Topic.locked);
                txtSearch.SetHintTextColor("#999999".ConvertHexToColor());
                txtSearch.Hint = ViewModel.Text_SearchPlaceholder;
                // Tag visibility and the search box look are painted before ViewModel.Start is
                // called.
                BindTags();
                // Called with no value, this only applies the current _searching state, which is
                // false at this point: light background, no keyboard and no focus.
                ApplySearchMode();

                // start viewmodel
                ViewModel.Start();
            });
        }

        protected override void OnDestroy()
        {
            ExecuteMethod(nameof(OnDestroy), () =>
            {
                txtSearch.FocusChange -= txtSearch_FocusChange;
            });
            base.OnDestroy();
        }

        protected override void OnResume()
        {
            ExecuteMethod("OnResume", () =>
            {
				base.OnResume();
                // The model is told the screen is visible only after the base resume has run;
                // OnPause reverses the order and notifies the model before the base pause.
                ViewModel.OnAppear();
            });
        }

        protected override void OnPause()
        {
            ExecuteMethod("OnPause", () =>
            {
                ViewModel.OnDisappear();
				base.OnPause();
            });
        }

        public override void OnBackPressed()
        {
            // Base handling runs first; the keyboard is then hidden and the slide-right transition
            // replaces the default exit animation.
            base.OnBackPressed();

            HideKeyboard();
            this.OverridePendingTransitionDefault(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            ExecuteMethod("OnActivityResult", () =>
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Only the create-thread result is handled here: when the child returns a thread,
                // the user is taken straight into that thread's detail screen.
                if (requestCode == _createRequestCode)
                {
                    var thread = data.GetContentChangedResultJson<Thread>();
                    if (thread != null)
                    {
                        var route = ThreadDetailActivity.CreateRoute(ViewModel.Faction, thread, 1, null);
                        this.StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(route, enter: Resource.Animation.slide_in_right, exit: Resource.Animation.slide_out_left);
                    }
                }
            });
        }

        // --- ITopicView ------------------------------

        public void BindData(bool live_data, List<Thread> data)
        {
            // Runs on the main thread because it touches the adapter and the ListView. The first
            // call builds the adapter over ViewModel.Data with the CellCreate and CellGetType
            // factories and clears any checked rows; later calls swap in ViewModel.Data and notify
            // the list to redraw.
            ExecuteMethodOnMainThread("BindData", () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Thread>(this, this, ViewModel.Data, CellCreate, CellGetType);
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

        public void AddData(List<Thread> data)
        {
            // Same adapter logic as BindData, used when more rows arrive: it re-reads the whole of
            // ViewModel.Data instead of appending, and does not clear choices.
            ExecuteMethodOnMainThread("AddData", () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Thread>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void BindTopic()
        {
        }

        public void BindTags()
        {
            ExecuteMethod("BindTags", () =>
            {
                // The tag chip shows only when there is more than one tag; with a null list or
                // with zero or one tag, the chip, label and icon are all hidden.
                if (ViewModel.Tags != null && ViewModel.Tags.Count > 1)
                {
                    vwTag.SetGone(false);
                    lblTag.SetGone(false);
                    icnTag.SetGone(false);
                }
                else
                {
                    vwTag.SetGone();
                    lblTag.SetGone();
                    icnTag.SetGone();
                }
            });
        }

        public void BindFilters()
        {
            ExecuteMethod("BindFilters", () =>
            {
                lblTag.Text = ViewModel.FilterTag.name;
                lblSort.Text = ViewModel.OrderBy.name;

                // The first tag and the first order act as defaults: a default gets the grey box
                // with active-coloured text, anything else the teal box with white text. For
                // example, picking the third sort order turns the sort chip teal while the tag
                // chip stays grey.
                if (ViewModel.FilterTag == ViewModel.Tags.FirstOrDefault())
                {
                    vwTag.SetBackgroundResource(Resource.Drawable.rounded_box_16_clear_border_full_grey);
                    lblTag.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                    icnTag.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                }
                else
                {
                    vwTag.SetBackgroundResource(Resource.Drawable.rounded_box_16_clear_border_full_teal);
                    lblTag.SetTextColor(Android.Graphics.Color.White);
                    icnTag.SetTextColor(Android.Graphics.Color.White);
                }

                if (ViewModel.OrderBy == ViewModel.Orders.FirstOrDefault())
                {
                    vwSort.SetBackgroundResource(Resource.Drawable.rounded_box_16_clear_border_full_grey);
                    lblSort.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                    icnSort.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                }
                else
                {
                    vwSort.SetBackgroundResource(Resource.Drawable.rounded_box_16_clear_border_full_teal);
                    lblSort.SetTextColor(Android.Graphics.Color.White);
                    icnSort.SetTextColor(Android.Graphics.Color.White);
                }
            });
        }

        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread("OnDataRefreshing", () =>
            {
                // Mirrors the refreshing flag onto the pull-to-refresh spinner, on the main
                // thread.
                srlRefresh.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(bool gettingMore)
        {
        }

        // --- CoreArrayAdapter ------------------------------

        private CoreCell<Thread> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction("CellCreate", () =>
            {
                var item = ViewModel.Data[position];

                // "text" gives the topic text cell, "header" the summary cell, and any other
                // value, including null, a simple thread cell.
                switch (item.ui_token)
                {
                    case "text":
                        return new CellForumTopicText();

                    case "header":
                        return new CellForumTopicSummary();

                    default:
                        return (CoreCell<Thread>)new CellForumThreadSimple();
                }
            });
        }

        private Type CellGetType(int position)
        {
            return ExecuteFunction("CellGetType", () =>
            {
                var item = ViewModel.Data[position];
                // Must map each ui_token to the same class that CellCreate builds; if the two
                // switches drift apart, the type the adapter reports and the cell it creates will
                // disagree.
                switch (item.ui_token)
                {
                    case "text":
                        return typeof(CellForumTopicText);

                    case "header":
                        return typeof(CellForumTopicSummary);

                    default:
                        return typeof(CellForumThreadSimple);
                }
            });
        }

        protected void DoSearchAfterDelay(string searchString)
        {
            ExecuteMethod("DoSearchAfterDelay", () =>
            {
                // Each call overwrites the latest request time and text, so only the most recent
                // keystroke can pass the check below.
                _lastSearchRequestString = searchString;
                _lastSearchRequest = DateTime.UtcNow;

                // The wait runs on a thread-pool task, so ViewModel.DoSearch is called off the
                // main thread.
                Task.Run(async () =>
                {
                    await Task.Delay(550);
                    try
                    {
                        // After 550 ms the search fires only if no newer request came within the
                        // last 0.54 s and the text is unchanged. For example, typing "a" at t=0
                        // and "ab" at t=0.3 s: the first task wakes at 0.55 s, sees 0.25 s since
                        // the last request and skips; the second wakes at 0.85 s, sees 0.55 s and
                        // searches "ab".
                        if (0.54 <= (DateTime.UtcNow - _lastSearchRequest.GetValueOrDefault()).TotalSeconds)
                        {
                            if (_lastSearchRequestString == searchString)
                            {
                                ViewModel.DoSearch(_lastSearchRequestString);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogError(e, "DoSearchAfterDelay");
                    }
                });
            });
        }

        protected void ApplySearchMode()
        {
            ApplySearchMode(null);
        }
        protected void ApplySearchMode(bool? searching)
        {
            ExecuteMethod("ApplySearchMode", () =>
            {
                // A value that differs from _searching is stored, with the keyboard hidden and
                // focus dropped when leaving search, and the method then recurses with null to
                // paint. A null or unchanged value just paints the current state.
                if ((searching != null) && (_searching != searching))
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
                    // apply state
                    if (_searching)
                    {
                        // Search mode gets the grey background; idle mode gets the lighter one.
                        txtSearch.Background = CoreAssumptions.COLOR_BackGrey.ConvertHexToDrawable();
                    }
                    else
                    {
                        txtSearch.Background = CoreAssumptions.COLOR_SuperLight.ConvertHexToDrawable();
                    }

                    // give focus
                    if (!_searching)
                    {
                        HideKeyboard();
                        txtSearch.ClearFocus();
                    }
                    else
                    {
                        // If gaining focus raises FocusChange, its handler calls
                        // ApplySearchMode(true), which finds _searching already true and only
                        // repaints, so the state-changing branch is not entered again.
                        txtSearch.RequestFocus(global::Android.Views.FocusSearchDirection.Down);
                    }
                }
            });
        }

        // --- Actions ------------------------------

        public void DoTagFilter(TopicTag tag)
        {
            ExecuteMethod("DoTagFilter", () =>
            {
                // Tags are matched by id, with the numeric topic_tag_id turned into text for the
                // comparison; a tag not found in ViewModel.Tags is ignored.
                var filter = ViewModel.Tags.FirstOrDefault(x => x.id == tag.topic_tag_id.ToString());
                if (filter != null)
                {
                    ViewModel.SetFilter(filter, true);
                }
            });
        }

        protected void PromptTags()
        {
            ExecuteMethod("PromptTags", () =>
            {
                // A new popup is built on every tap, anchored to the tag chip; each item's id and
                // order are its index in ViewModel.Tags, so TagMenuClicked can map the choice
                // back.
                var menu = new Android.Widget.PopupMenu(this, vwTag);

                var fontMaterial = FontLoader.GetFont(this.Assets, CoreAssumptions.FONT_AWESOME);
                var fontBold = FontLoader.GetFont(this.Assets, CoreAssumptions.FONT_MEDIUM);
                for (var index = 0; (index < ViewModel.Tags.Count); index++)
                {
                    var option = ViewModel.Tags[index];
                    var icon = ((char)0xF02B).ToString();
                    // Each item text is the glyph, two spaces, then the name; the two SetStyleSpan
                    // calls style the glyph with the icon font and the name with the medium font.
                    var text = icon + "  " + option.name;

                    var styledString = new Android.Text.SpannableString(text);
                    styledString.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontMaterial, 0);
                    styledString.SetStyleSpan(text, option.name, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontBold, 16.ToDip(this));

                    menu.Menu.Add(0, index, index, styledString);
                }

                menu.MenuItemClick += TagMenuClicked;
                menu.Show();
            });
        }

        protected void TagMenuClicked(object sender, Android.Widget.PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod("TagMenuClicked", () =>
            {
                // An item id at or beyond the current tag count is ignored rather than indexed.
                if ((ViewModel.Tags != null) && args.Item.ItemId < ViewModel.Tags.Count)
                {
                    var filter = ViewModel.Tags[args.Item.ItemId];
                    ViewModel.SetFilter(filter, true);
                }
            });
        }

        protected void PromptSort()
        {
            ExecuteMethod("PromptSort", () =>
            {
                // Built the same way as the tag menu, but over ViewModel.Orders and anchored to
                // the sort chip; item ids are indexes into Orders.
                var menu = new Android.Widget.PopupMenu(this, vwSort);

                var fontMaterial = FontLoader.GetFont(this.Assets, CoreAssumptions.FONT_AWESOME);
                var fontBold = FontLoader.GetFont(this.Assets, CoreAssumptions.FONT_MEDIUM);

                for (var index = 0; (index < ViewModel.Orders.Count); index++)
                {
                    var option = ViewModel.Orders[index];
                    var icon = ((char)0xF02B).ToString();
                    var text = icon + "  " + option.name;

                    var styledString = new Android.Text.SpannableString(text);
                    styledString.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontMaterial, 0);
                    styledString.SetStyleSpan(text, option.name, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontBold, 16.ToDip(this));

                    menu.Menu.Add(0, index, index, styledString);
                }

                menu.MenuItemClick += SortMenuClicked;
                menu.Show();
            });
        }

        protected void SortMenuClicked(object sender, Android.Widget.PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod("SortMenuClicked", () =>
            {
                // As with tags, an id outside the current Orders list is ignored.
                if ((ViewModel.Orders != null) && args.Item.ItemId < ViewModel.Orders.Count)
                {
                    var sort = ViewModel.Orders[args.Item.ItemId];
                    ViewModel.SetSort(sort);
                }
            });
        }

        protected void PromptAddThread()
        {
            ExecuteMethodAsync("PromptAddThread", async () =>
            {
                try
                {
                    // The topic's tags are fetched behind a loading HUD before the create screen
                    // opens, and are handed to it in TopicTags.
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));
                    var tags = await TalrolioApp.TopicTagsGetAsync(ViewModel.Topic.faction_id, ViewModel.Topic.topic_id, 0, int.MaxValue, null);
                    HUD.Dismiss();

                    var route = ThreadCreateActivity.CreateRoute(new ThreadCreateActivity.RouteInfo
                    {
                        PostText = Container.TalrolioApp.GetLocalizedText(I18NToken.Post, "Post").ToUpper(),
                        topic_id = ViewModel.Topic.topic_id,
                        faction_id = ViewModel.Topic.faction_id,
                        EditMode = false,
                        Body = String.Empty,
                        Title = String.Empty,
                        TopicTags = tags.items
                    });

                    // Started for a result with _createRequestCode, so OnActivityResult can open
                    // the new thread once it has been posted.
                    this.StartActivityForResult<ThreadCreateActivity, ThreadCreateActivity.RouteInfo>(route, _createRequestCode, true, Resource.Animation.slide_in_up, 0);
                }
                catch (Exception)
                {
                    // Any failure while loading the tags shows a timed error instead of opening
                    // the create screen.
                    HUD.ShowErrorWithStatus(this, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadTopicTryAgainLater, "Unable to load topic. Please try again in a few moments."), 1500);
                }
            });
        }

        // --- UI Events ------------------------------

        void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnClose_Click), () =>
            {
				HideKeyboard();
                this.FinishWithAnimation(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
            });
        }

        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", () =>
            {
                // Pull-to-refresh hands the request to the model, passing true; the spinner is
                // cleared through OnDataRefreshing.
                ViewModel.DoRefreshData(true);
            });
        }

        private void vwTag_Click(object sender, EventArgs e)
        {
            PromptTags();
        }

        void vwSort_Click(object sender, EventArgs e)
        {
            PromptSort();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            PromptAddThread();
        }

        void txtSearch_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            ExecuteMethod(nameof(txtSearch_FocusChange), () =>
            {
                // Only gaining focus switches to search mode; losing focus leaves the mode as it
                // is.
                if (e.HasFocus)
                {
                    ApplySearchMode(true);
                }
            });
        }

        void txtSearch_TextChanged(object sender, Android.Text.TextChangedEventArgs args)
        {
            ExecuteMethod("txtSearch_TextChanged", () =>
            {
                // Every edit restarts the debounce with the box's full current text.
                var searchString = txtSearch.Text;
                DoSearchAfterDelay(searchString);
            });
        }
    }
}
