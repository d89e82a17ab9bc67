/*
 * Binds a forum thread summary into a recycled list cell and turns taps on it into navigation or
 * follow toggles. BindData first runs one-time setup (a horizontal layout manager for the tag
 * strip and all click handlers). It then records the owner as fragment, activity and thread host,
 * and fills the labels, avatar, sticky styling, follow state and either the tag strip or the forum
 * label from data.thread. The click handlers lead to NavigateToThread, NavigateToEntry,
 * NavigateToTopic or DoToggleFollow, which read Data and the owner fields set by the latest
 * BindData, so they rely on it having run. Follow toggling updates the model and labels first and
 * reverts both if the server call fails.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.ViewModel;
using Thread = Talrolio.SDK.Models.Thread;
using Android.Graphics;

namespace Talrolio.Native.Droid
{
    public class CellForumThread : CoreCell<ForumItem>
    {
        bool _initialized;

        /// <summary>
        /// Filled from the owner by each BindData; each field is null when the owner is not of that
        /// type, and navigation starts the detail screen from whichever of the two owner fields is
        /// set.
        /// </summary>
        BaseFragment _ownerFragment;
        BaseActivity _ownerActivity;
        IThreadHost _host;

        LinearLayoutManager _layoutManger;
        CoreRecyclerArrayAdapter<CellForumTag, TopicTag> _tagAdapter;

        /// <summary>
        /// IsTopic only decides whether sticky threads get the sticky card background.
        /// </summary>
        public CellForumThread(bool isTopic) : base("CellForumThread")
        {
            IsTopic = isTopic;
        }

        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);
        protected TextView icnSticky => GetControl<TextView>(Resource.Id.icnSticky);
        protected ImageView imgAvatar => GetControl<ImageView>(Resource.Id.imgAvatar);
        protected TextView icnAvatar => GetControl<TextView>(Resource.Id.icnAvatar);
        protected LinearLayout vwForum => GetControl<LinearLayout>(Resource.Id.vwForum);
        protected TextView icnForum => GetControl<TextView>(Resource.Id.icnForum);
        protected TextView lblForumName => GetControl<TextView>(Resource.Id.lblForumName);
        protected TextView icnEntries => GetControl<TextView>(Resource.Id.icnEntries);
        protected TextView lblEntryCount => GetControl<TextView>(Resource.Id.lblEntryCount);
        protected TextView lblFollowing => GetControl<TextView>(Resource.Id.lblFollowing);
        protected TextView icnFollowing => GetControl<TextView>(Resource.Id.icnFollowing);
        protected TextView lblEntryTimeAgo => GetControl<TextView>(Resource.Id.lblEntryTimeAgo);
        protected TextView lblEntryText => GetControl<TextView>(Resource.Id.lblEntryText);
        protected TextView lblThreadTitle => GetControl<TextView>(Resource.Id.lblThreadTitle);
        protected TextView icnThread => GetControl<TextView>(Resource.Id.icnThread);
        protected RecyclerView vwTags => GetControl<RecyclerView>(Resource.Id.vwTags);
        protected RelativeLayout vwSubHeader => GetControl<RelativeLayout>(Resource.Id.vwSubHeader);
        public bool IsTopic { get; set; }

        public override int ResourceID => Resource.Layout.CellForumThread;

        /// <summary>
        /// Handlers are attached here rather than in BindData because += adds another subscription
        /// each time; without the flag, one tap on a reused cell would run its action once per
        /// bind.
        /// </summary>
        void EnsureInitialized() => ExecuteMethod(() =>
        {
            if (_initialized)
                return;

            _initialized = true;
            _layoutManger = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);
            vwTags.SetLayoutManager(_layoutManger);

            icnThread.Click += ToThread_Click;
            lblThreadTitle.Click += ToThread_Click;
            lblForumName.Click += ToTopic_Click;
            icnForum.Click += ToTopic_Click;
            lblEntryText.Click += ToEntry_Click;
            lblEntryTimeAgo.Click += ToEntry_Click;
            icnAvatar.Click += ToEntry_Click;
            imgAvatar.Click += ToEntry_Click;
            icnEntries.Click += ToThread_Click;
            lblEntryCount.Click += ToThread_Click;

            lblFollowing.Click += ForFollow_Click;
            icnFollowing.Click += ForFollow_Click;
        });

        public override void BindData(object owner, Context context, ForumItem data) => ExecuteMethod(() =>
        {
            EnsureInitialized();
            Data = data;

            _ownerFragment = owner as BaseFragment;
            _ownerActivity = owner as BaseActivity;
            _host = owner as IThreadHost;

            Thread item = data.thread;

            lblForumName.Text = item.topic_name.TrimSafe();
            lblThreadTitle.Text = item.text.TrimSafe();

            if (item.latest_entry != null)
            {
                lblEntryText.Text = item.latest_entry.text.TrimSafe();
                // Shows the author handle and the relative time of latest_stamp_utc; a null
                // account leaves the handle part empty.
                lblEntryTimeAgo.Text = $"{item.latest_entry.account?.GetHandle()} - {item.latest_stamp_utc.ToTimeAgoLongSmartUTC()}";
            }
            else
            {
                lblEntryText.Text = string.Empty;
                lblEntryTimeAgo.Text = string.Empty;
            }

            // The sticky icon follows item.sticky everywhere, but the sticky background is only
            // used when IsTopic is set.
            icnSticky.SetHidden(!item.sticky);

            if (IsTopic && item.sticky) {
                vwRoot.SetBackgroundResource(Resource.Drawable.BG_Card_Sticky);
            }
            else {
                vwRoot.SetBackgroundResource(Resource.Drawable.BG_Card);
            }

            // ReBindFollow repeats this logic from Data.thread so a toggle can refresh the follow
            // row without a full rebind.
            if (item.thread_response != null && item.thread_response.is_favorite) {
                lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Forum_Following, "Following");
                icnFollowing.Text = "\uF005";
            }
            else {
                lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Forum_NotFollowing, "Not Following");
                icnFollowing.Text = "\uF006";
            }

            // Clears any bitmap left from the previous item before the loader fills in the new one
            // or the image is hidden.
            imgAvatar.SetImageBitmap(null);

            if (item.latest_entry != null && item.latest_entry.account.avatar.HasImageSmall())
            {
                imgAvatar.SetHidden(false);
                icnAvatar.SetHidden(true);
                Container.ImageLoader.DisplayImage(
                    item.latest_entry.account.avatar.GetImageSmall(),
                    imgAvatar, Container.ImageLoaderEllipseOptions);
            }
            else
            {
                imgAvatar.SetHidden(true);
                icnAvatar.SetHidden(false);
            }

            // In tag mode the forum label is hidden and the sub-header shows only when there are
            // tags; otherwise the forum label is shown and the tag strip is emptied.
            if (item.show_tags) {
                vwForum.SetHidden(true);

                if (item.ui_tags != null && item.ui_tags.Count > 0) {
                    // Each ui_tags id string is parsed with new Guid, which throws FormatException
                    // for text that is not a GUID.
                    var tags = item.ui_tags
                        .Select(x => new TopicTag { name = x.name, topic_tag_id = new Guid(x.id) })
                        .ToArray();

                    vwSubHeader.SetGone(false);
                    vwTags.SetHidden(false);
                    // A new adapter is built on every bind, with this cell as its owner.
                    _tagAdapter = new CoreRecyclerArrayAdapter<CellForumTag, TopicTag>(this, Context, Resource.Layout.CellForumTag, tags);
                    vwTags.SetAdapter(_tagAdapter);
                }
                else {
                    vwTags.SetAdapter(null);
                    vwTags.SetHidden(true);

                    vwSubHeader.SetGone(true);
                }
            }
            else {
                vwSubHeader.SetGone(false);
                vwForum.SetHidden(false);

                vwTags.SetAdapter(null);
                vwTags.SetHidden(true);
            }

            // The localized format takes the count as {0}; with the fallback and reply_count 12
            // the label reads "12 entries".
            var entriesCountFormat = Container.TalrolioApp.GetLocalizedText(I18NToken.Forum_EntriesCountFormat, "{0} entries");
            lblEntryCount.Text = string.Format(entriesCountFormat, item.reply_count);
        });

        /// <summary>
        /// Forwards to the host captured in BindData, so it needs an owner that implements
        /// IThreadHost; otherwise _host is null.
        /// </summary>
        public void DoTagFilter(TopicTag tag) => ExecuteMethod(() =>
        {
            _host.DoTagFilter(tag);
        });

        protected void ReBindFollow() => ExecuteMethod(() =>
        {
            if (Data.thread.thread_response != null && Data.thread.thread_response.is_favorite) {
                lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Forum_Following, "Following");
                icnFollowing.Text = "\uF005";
            }
            else {
                lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Forum_NotFollowing, "Not Following");
                icnFollowing.Text = "\uF006";
            }
        });

        /// <summary>
        /// Applies the new follow state to the model and labels before the request, then restores
        /// the previous state and shows an error for 1.5 seconds if the result is not successful or
        /// the call throws.
        /// </summary>
        protected void DoToggleFollow() => ExecuteMethodAsync(async () =>
        {
            var item = Data.thread;
            // A thread with no response yet counts as not followed, so the first toggle sets
            // is_favorite to true.
            if (item.thread_response == null)
                item.thread_response = new ThreadResponse { is_favorite = false };

            var updatedFavorite = !item.thread_response.is_favorite;
            item.thread_response.is_favorite = updatedFavorite;
            ReBindFollow();
            try
            {
                var result = await Container.TalrolioApp.ForumThreadFollowUnSafeAsync(item.faction_id, item.thread_id, updatedFavorite, updatedFavorite);
                if (!result.IsSuccess())
                {
                    item.thread_response.is_favorite = !updatedFavorite;
                    ReBindFollow();

                    HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
                }
            }
            catch (Exception ex)   
            {
                item.thread_response.is_favorite = !updatedFavorite;
                ReBindFollow();

                HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
            }
        });

        protected void NavigateToTopic() => ExecuteMethod(() =>
        {
            Container.DashboardActivity.NavigateToTopic(Data.thread.faction_id.ToString(), Data.thread.topic_id.ToString());
        });

        /// <summary>
        /// startPage is the ceiling of latest_entry_visible_rank divided by the page size, and 0
        /// when the rank is 0 or less. With a page size of 20, rank 45 gives 45/20 = 2.25,
        /// truncated to 2, and remainder 5 raises it to 3; rank 40 gives 2 with remainder 0, so it
        /// stays 2.
        /// </summary>
        protected void NavigateToEntry() => ExecuteMethod(() =>
        {
            int startPage = 0;

            if (Data.thread.latest_entry_visible_rank > 0) {
                startPage = (int)Math.Truncate(((decimal)(Data.thread.latest_entry_visible_rank) / (decimal)Container.TalrolioApp.AppConfig.Entries.PageSize));
                if (Data.thread.latest_entry_visible_rank % Container.TalrolioApp.AppConfig.Entries.PageSize > 0) {
                    startPage++;
                }
            }

            // The latest entry is passed so the detail screen can open at that entry on the
            // computed page.
            var route = ThreadDetailActivity.CreateRoute(_host.Faction, Data.thread, startPage, Data.thread.latest_entry);
            if (_ownerFragment != null)
                _ownerFragment.StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(route, true, Resource.Animation.SlideInRight, Resource.Animation.SlideOutLeft);

            if (_ownerActivity != null)
                _ownerActivity.StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(route, false, true, Resource.Animation.SlideInRight, Resource.Animation.SlideOutLeft);
        });

        protected void NavigateToThread() => ExecuteMethod(() =>
        {
            // Opening the thread itself always starts at page 1.
            var route = ThreadDetailActivity.CreateRoute(_host.Faction, Data.thread, 1);
            if (_ownerFragment != null)
                _ownerFragment.StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(route, true, Resource.Animation.SlideInRight, Resource.Animation.SlideOutLeft);

            if (_ownerActivity != null)
                _ownerActivity.StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(route, false, true, Resource.Animation.SlideInRight, Resource.Animation.SlideOutLeft);
        });

        /// <summary>
        /// Avatar, entry text and time taps lead here; thread title, thread icon and entry count
        /// taps go to NavigateToThread, and forum name and icon taps go to NavigateToTopic.
        /// </summary>
        void ToEntry_Click(object sender, EventArgs e) => NavigateToEntry();

        void ToThread_Click(object sender, EventArgs e) => NavigateToThread();

        void ToTopic_Click(object sender, EventArgs e) => NavigateToTopic();

        void ForFollow_Click(object sender, EventArgs e) => DoToggleFollow();
    }
}
