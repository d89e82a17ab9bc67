using System;
using System.Drawing;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class CellForumThreadSimple : CoreCell<Thread>
    {
        bool _initialized = false;
        BaseFragment _ownerFragment;
        BaseActivity _ownerActivity;
        IThreadHost _host;
        LinearLayoutManager _layoutManger;
        CoreRecyclerArrayAdapter<CellForumTag, TopicTag> _tagAdapter;

        public CellForumThreadSimple() : base("CellForumThreadSimple")
        {

        }

        public bool IsTopic { get; set; }

        public override int ResourceID { get { return Resource.Layout.DTCellForumThreadSimple; } }

        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }
        protected TextView icnSticky { get { return GetControl<TextView>(Resource.Id.icnSticky); } }
        protected TextView icnEntries { get { return GetControl<TextView>(Resource.Id.icnEntries); } }
        protected TextView lblEntryCount { get { return GetControl<TextView>(Resource.Id.lblEntryCount); } }
        protected TextView lblFollowing { get { return GetControl<TextView>(Resource.Id.lblFollowing); } }
        protected TextView icnFollowing { get { return GetControl<TextView>(Resource.Id.icnFollowing); } }

        protected TextView lblThreadTitle { get { return GetControl<TextView>(Resource.Id.lblThreadTitle); } }
        protected TextView icnThread { get { return GetControl<TextView>(Resource.Id.icnThread); } }

        protected RecyclerView vwTags { get { return GetControl<RecyclerView>(Resource.Id.vwTags); } }

        protected RelativeLayout vwSubHeader { get { return GetControl<RelativeLayout>(Resource.Id.vwSubHeader); } }
        protected ImageView imgCover { get { return GetControl<ImageView>(Resource.Id.imgCover); } }

        protected RelativeLayout imgContainer { get { return GetControl<RelativeLayout>(Resource.Id.imgContainer); } }

        // CellInitializer: Start

        void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                if (_initialized == true)
                    return;

                this._initialized = true;

                _layoutManger = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);
                vwTags.SetLayoutManager(_layoutManger);

                icnThread.Click += ToThread_Click;
                lblThreadTitle.Click += ToThread_Click;

                icnEntries.Click += ToThread_Click;
                lblEntryCount.Click += ToThread_Click;

                lblFollowing.Click += ForFollow_Click;
                icnFollowing.Click += ForFollow_Click;

                imgCover.Click += ToThread_Click;
            });
        }

        public override void BindData(object owner, Android.Content.Context context, Thread item)
        {
            ExecuteMethod(nameof(BindData), delegate
            {
                this.EnsureInitialized();
                this.Data = item;
                this._ownerFragment = owner as BaseFragment;
                this._ownerActivity = owner as BaseActivity;
                _host = (owner as IThreadHost);

                lblThreadTitle.Text = item.text.TrimSafe();
                icnSticky.SetHidden(!item.sticky);

                if (this.IsTopic && item.sticky)
                {
                    this.vwRoot.SetBackgroundResource(Resource.Drawable.BgThreadRowTopic);
                }
                else
                {
                    this.vwRoot.SetBackgroundResource(Resource.Drawable.BgThreadRow);
                }

                if (item.thread_response != null && item.thread_response.is_favorite)
                {
                    this.lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.CellForumEntry_Following, "Following");
                    this.icnFollowing.Text = "\uF005";
                }
                else
                {
                    this.lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.CellForumEntry_NotFollowing, "Not Following");
                    this.icnFollowing.Text = "\uF006";
                }

                if (item.show_tags)
                {
                    if (item.ui_tags != null && item.ui_tags.Count > 0)
                    {
                        this.vwSubHeader.SetGone(false);
                        this.vwTags.SetHidden(false);
                        var models = item.ui_tags.Select(x => new TopicTag() { name = x.name, topic_tag_id = new Guid(x.id) }).ToArray();
                        _tagAdapter = new CoreRecyclerArrayAdapter<CellForumTag, TopicTag>(
                            this, this.Context, Resource.Layout.DTCellForumTag, models);

                        this.vwTags.SetAdapter(_tagAdapter);
                    }
                    else
                    {
                        vwTags.SetAdapter(null);
                        vwTags.SetHidden(true);
                        vwSubHeader.SetGone(true);
                    }
                }
                else
                {
                    vwSubHeader.SetGone(false);
                    vwTags.SetAdapter(null);
                    vwTags.SetHidden(true);
                }

                var replies = Container.TalrolioApp.GetLocalizedText(I18NToken.CellForumEntry_Entries, "{0} entries");
                this.lblEntryCount.Text = string.Format(replies, item.reply_count);
                this.BindCover(item);
            });
        }

        protected void BindCover(Thread item)
        {
            ExecuteMethod(nameof(BindCover), delegate
            {
                this.imgCover.SetImageBitmap(null);

                var imageUrl = string.Empty;

                if (item.image != null) imageUrl = item.image.thumb_medium_url;
                if (item.video != null) imageUrl = item.video.thumb_medium_url;

                if (string.IsNullOrEmpty(imageUrl))
                {
                    this.imgContainer.SetGone(true);
                    return;
                }

                const int DefaultImageHeight = 240;
                int imageHeight = DefaultImageHeight;

                //If the image hasn't gotten its proper size this is 
                //very bad
                if (!item.TagExists("imageHeight"))
                {
                    int screenWidth = 0;
                    int screenHeight = 0;

                    if (_ownerFragment != null)
                    {
                        screenWidth = this._ownerFragment.Activity.GetScreenWidth();
                        screenHeight = this._ownerFragment.Activity.GetScreenHeight() - 150;
                    }

                    if (_ownerActivity != null)
                    {
                        screenWidth = this._ownerActivity.GetScreenWidth();
                        screenHeight = this._ownerActivity.GetScreenHeight() - 150;
                    }

                    //this is one of those rare cases where being very forgiving
                    //is probably a good idea
                    Size size = Size.Empty;
                    string dimensions = "";

                    if (item.image != null) dimensions = item.image.thumb_medium_dimensions;
                    if (item.video != null) dimensions = item.video.thumb_medium_dimensions;
                    if (CoreUtility.TryParseDimensions(dimensions, out size))
                    {
                        var screenToUse = (screenWidth - 30);
                        var desiredHeight = (int)((float)screenToUse * (float)size.Height / size.Width);

                        if (desiredHeight < 3)
                            desiredHeight = 3;

                        if (desiredHeight > screenHeight)
                            desiredHeight = screenHeight;

                        imageHeight = desiredHeight;
                    }

                    item.TagSet("imageHeight", imageHeight.ToString());
                }
                else
                {
                    imageHeight = item.TagGetAsInt("imageHeight", DefaultImageHeight);
                }

                Container.ImageLoader.DisplayImage(imageUrl, imgCover, Container.ImageLoaderDefaultOptions);
                this.imgContainer.SetGone(false);
                this.imgContainer.SetLinearLayoutSize(Context, null, imageHeight);
                vwRoot.RequestLayout();
            });
        }

        public void DoTagFilter(TopicTag tag)
        {
            ExecuteMethod(nameof(DoTagFilter), delegate
            {
                this._host.DoTagFilter(tag);
            });
        }

        protected void ReBindFollow()
        {
            ExecuteMethod(nameof(ReBindFollow), delegate
            {
                if (this.Data.thread_response != null && this.Data.thread_response.is_favorite)
                {
                    this.lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.CellForumEntry_Following, "Following");
                    this.icnFollowing.Text = "\uF005";
                }
                else
                {
                    this.lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.CellForumEntry_NotFollowing, "Not Following");
                    this.icnFollowing.Text = "\uF006";
                }
            });
        }

        protected void DoToggleFollow()
        {
            ExecuteMethodAsync(nameof(DoToggleFollow), async delegate
            {
                var data = Data;
                if (data.thread_response == null)
                    data.thread_response = new ThreadResponse() { is_favorite = false };

                var newFavorite = !data.thread_response.is_favorite;
                data.thread_response.is_favorite = newFavorite;

                ReBindFollow();

                try
                {
                    var result = await Container.TalrolioApp.ForumThreadFollowUnSafeAsync(data.faction_id, data.thread_id, newFavorite, newFavorite);
                    if (!result.IsSuccess())
                    {
                        data.thread_response.is_favorite = !newFavorite;
                        ReBindFollow();
                        HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    data.thread_response.is_favorite = !newFavorite;
                    ReBindFollow();
                    HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
                }
            });
        }

        protected void NavigateToThread()
        {
            ExecuteMethod(nameof(NavigateToThread), delegate
            {
                var ri = ThreadDetailActivity.CreateRoute(_host.Faction, Data);

                if (this._ownerFragment != null)
                {
                    this._ownerFragment.StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(ri, true, Resource.Animation.AnimationSlideInFromRight, Resource.Animation.AnimationSlideInLeftDim);
                }

                if (this._ownerActivity != null)
                {
                    this._ownerActivity.StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(ri, false, true, Resource.Animation.AnimationSlideInFromRight, Resource.Animation.AnimationSlideInLeftDim);
                }
            });
        }

        private void ToThread_Click(object sender, System.EventArgs e)
        {
            NavigateToThread();
        }

        private void ForFollow_Click(object sender, System.EventArgs e)
        {
            DoToggleFollow();
        }
    }
    // CellInitializer: End - Do not edit or remove this line
}
