/*
 * Binds one FeedItem to a reusable Android feed cell and handles taps on it. It shows the author,
 * avatar, media thumbnail or text body, counts, like and bookmark state and moderation status.
 * BindData is the entry point: it runs EnsureInitialized once per cell instance, records the owner
 * and context, and then ReBindData copies the fields of Data into the views. The like, bookmark,
 * report and approve actions change the shared Data object in place and call ReBindData(false) to
 * redraw without reloading the thumbnail. Navigation goes through the owning fragment when there
 * is one, otherwise through the owning activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using System.Drawing;
using Android.Graphics;
using Matrix = Android.Graphics.Matrix;
using Android.Media;
using Talrolio.Droid;
using Uri = Android.Net.Uri;

namespace Talrolio.Native.Droid
{
	public class CellFeedPhoto : CoreCell<FeedItem>
    {
        /// <summary>
        /// Set on the first EnsureInitialized call so that options and click handlers are created
        /// only once, even though the cell is bound to many items over its life.
        /// </summary>
        bool _initialized;
        /// <summary>
        /// Thumbnail URL last sent to imgImage. ReBindData uses it to decide whether the old bitmap
        /// must be cleared before a new load starts.
        /// </summary>
        string _previousImage;
        List<IDPair> _categories;
        ListPopupWindow _popup;
        /// <summary>
        /// Taken from the context in BindData. ReBindData needs it to read the screen size and to
        /// size the image container.
        /// </summary>
        Activity _activity;
        /// <summary>
        /// Of these two owner casts, at most one is non-null. The navigation handlers try the
        /// fragment first and then the activity.
        /// </summary>
        BaseFragment _baseFragment;
        BaseActivity _baseActivity;
        BaseViewModelLanguage _baseViewModel;
        /// <summary>
        /// Caption options are used for image and video posts, and body options for every other
        /// post type. Both send link taps to OnLinkTapped.
        /// </summary>
        MarkdownOptions _captionOptions;
        MarkdownOptions _bodyOptions;

        /// <summary>
        /// IsManager decides whether the approve/deny menu opens and whether the Edit entry stays
        /// in the more menu for posts by other accounts.
        /// </summary>
        public CellFeedPhoto(bool isManager) : base("CellFeedPhoto")
        {
            IsManager = isManager;
        }


		protected TextView lblTarget { get { return GetControl<TextView>(Resource.Id.lblTarget); } }
		protected TextView lblModeration { get { return GetControl<TextView>(Resource.Id.lblModeration); } }
		protected LinearLayout vwTextContainer { get { return GetControl<LinearLayout>(Resource.Id.vwTextContainer); } }
		protected MarkdownLinearLayout lblBody { get { return GetControl<MarkdownLinearLayout>(Resource.Id.lblBody); } }

		protected TextView lblUserName { get { return GetControl<TextView>(Resource.Id.lblUserName); } }
		protected TextView lblUserName2 { get { return GetControl<TextView>(Resource.Id.lblUserName2); } }
		protected TextView lblEllipse { get { return GetControl<TextView>(Resource.Id.lblEllipse); } }
		protected ImageView imgImage { get { return GetControl<ImageView>(Resource.Id.imgImage); } }
		protected ImageView imgAvatar { get { return GetControl<ImageView>(Resource.Id.imgAvatar); } }
		protected TextView icnAvatar { get { return GetControl<TextView>(Resource.Id.icnAvatar); } }
		protected ImageView imgAvatar2 { get { return GetControl<ImageView>(Resource.Id.imgAvatar2); } }
		protected TextView icnAvatar2 { get { return GetControl<TextView>(Resource.Id.icnAvatar2); } }

		protected MarkdownLinearLayout txtCaption { get { return GetControl<MarkdownLinearLayout>(Resource.Id.txtCaption); } }
		protected TextView lblComment { get { return GetControl<TextView>(Resource.Id.lblComment); } }
		protected TextView lblCommentCount { get { return GetControl<TextView>(Resource.Id.lblCommentCount); } }
		protected TextView lblLike { get { return GetControl<TextView>(Resource.Id.lblLike); } }
		protected TextView lblLikeCount { get { return GetControl<TextView>(Resource.Id.lblLikeCount); } }
		protected TextView lblBookmark { get { return GetControl<TextView>(Resource.Id.lblBookmark); } }
		protected TextView lblTimeAgo { get { return GetControl<TextView>(Resource.Id.lblTimeAgo); } }
		protected TextView btnPlay { get { return GetControl<TextView>(Resource.Id.btnPlay); } }
		protected TextView lblVideoProcessing1 { get { return GetControl<TextView>(Resource.Id.lblVideoProcessing1); } }
		protected TextView lblVideoProcessing2 { get { return GetControl<TextView>(Resource.Id.lblVideoProcessing2); } }
		protected LinearLayout vwVideoProcessing { get { return GetControl<LinearLayout>(Resource.Id.vwVideoProcessing); } }
		protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected RelativeLayout vwImageContainer { get { return GetControl<RelativeLayout>(Resource.Id.vwImageContainer); } }
		protected LinearLayout vwAuthorContainer { get { return GetControl<LinearLayout>(Resource.Id.vwAuthorContainer); } }
		protected LinearLayout vwTargetContainer { get { return GetControl<LinearLayout>(Resource.Id.vwTargetContainer); } }

		public override int ResourceID => Resource.Layout.CellFeedPhoto;

        public object Owner { get; set; }
        public bool IsManager { get; set; }


        /// <summary>
        /// Click handlers are attached here only, behind the _initialized guard. Attaching them on
        /// every bind would subscribe the same handler again, and a single tap would then run the
        /// action several times. The handlers read Data when the tap happens, so they always act on
        /// the item currently bound to the cell.
        /// </summary>
        protected void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                    return;
                
                _initialized = true;
                _baseViewModel = new BaseViewModelLanguage(nameof(CellFeedPhoto));
                // The two option sets differ only in their constructor argument. Both use a 14
                // font size, no divider and the shared link handler.
                _captionOptions = new MarkdownOptions(21)
                {
                    FontSize = 14,
                    SuppressDivider = true,
                    LinkTapped = OnLinkTapped
                };
                _bodyOptions = new MarkdownOptions(40)
                {
                    FontSize = 14,
                    SuppressDivider = true,
                    LinkTapped = OnLinkTapped
                };

                lblVideoProcessing1.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.VideoProcessing, "Video is Processing");
                lblVideoProcessing2.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.VideoCompletionMessage, "It should complete in a few minutes.");

                lblLike.Click += lblLike_Click;
                lblBookmark.Click += lblBookmark_Click;
                lblComment.Click += lblComment_Click;
                // The comment icon and the comment count both open the comments screen, and each
                // avatar image or fallback icon opens the public profile. That is why one handler
                // is attached to several views.
                lblCommentCount.Click += lblComment_Click;
                icnAvatar.Click += icnAvatar_Click;
                icnAvatar2.Click += icnAvatar_Click;
                imgAvatar.Click += imgAvatar_Click;
                imgAvatar2.Click += imgAvatar_Click;
                lblModeration.Click += lblModeration_Click;
                imgImage.Click += imgImage_Click;
                lblEllipse.Click += lblEllipse_Click;
                vwTargetContainer.Click += vwTargetContainer_Click;
			});
        }

        /// <summary>
        /// Call order matters: EnsureInitialized must run first so the options exist, and _activity
        /// must be set before ReBindData because the height calculation reads the screen size from
        /// it. DoApprovePost also calls this method again after a moderation change, so the
        /// moderation label is refreshed.
        /// </summary>
        public override void BindData(object owner, Android.Content.Context context, FeedItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();
				_activity = context as Android.App.Activity;
				_baseFragment = owner as BaseFragment;
				_baseActivity = owner as BaseActivity;

                Owner = owner;
                Data = data;

                // Passing true lets the thumbnail load. The action methods pass false so only
                // text, counts and icons are redrawn.
                ReBindData(true);

				// Only ApprovalRequired and Removed show the moderation label, with pending or
				// denied text. Every other status hides it, and that also clears the label left
				// over from an item previously bound to this recycled cell.
				switch (data.status)
				{
					case FeedItemStatus.ApprovalRequired:
						{
							lblModeration.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.ApprovalPending, "Approval Pending");
							lblModeration.SetHidden(false);
							break;
						}
					case FeedItemStatus.Removed:
						{
							lblModeration.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.ApprovalDenied, "Approval Denied");
							lblModeration.SetHidden(false);
							break;
						}
					default:
						{
							lblModeration.SetHidden(true);
							break;
						}
				}
			});
        }

		/// <summary>
		/// Redraws every view from Data. includeImage controls only the last step, which clears or
		/// loads the thumbnail; layout height and all other views are always refreshed. The method
		/// can run several times for the same item, and the cached image height keeps those runs
		/// from measuring again.
		/// </summary>
		public void ReBindData(bool includeImage)
		{
            ExecuteMethod(nameof(ReBindData), () =>
            {
                // Dates
                lblTimeAgo.Text = Data.stamp_utc.ToTimeAgoLongUTC();

				// Like Count
				lblLikeCount.Text = Data.likes.ToShortCount() + " ";
				// The trailing space is added to both counts so the number keeps a gap before the
				// icon next to it.
				lblCommentCount.Text = Data.comments.ToShortCount() + " ";

                // Target
                lblTarget.Text = Data.GetTarget();

                // Text
                var socialText = Data.post.body.TrimSafe();
                // Both avatar images are cleared first so a recycled cell does not briefly show
                // the previous author's avatar while the new one loads. When there is no small
                // image, the icon views are shown in place of the images.
                var socialAuthor = Data.post.GetHandleAndName();
                imgAvatar.SetImageBitmap(null);
                imgAvatar2.SetImageBitmap(null);
                if (Data.post.avatar.HasImageSmall())
                {
                    icnAvatar.SetGone(true);
                    icnAvatar2.SetGone(true);
                    imgAvatar.SetGone(false);
                    imgAvatar2.SetGone(false);
                    Container.ImageLoader.DisplayImage(Data.post.avatar.GetImageSmall(), imgAvatar, Container.ImageLoaderEllipseOptions);
                    Container.ImageLoader.DisplayImage(Data.post.avatar.GetImageSmall(), imgAvatar2, Container.ImageLoaderEllipseOptions);
                }
                else
                {
                    icnAvatar.SetGone(false);
                    icnAvatar2.SetGone(false);
                    imgAvatar.SetGone(true);
                    imgAvatar2.SetGone(true);
                }

                // Image and video posts show the media container and author row, with the text
                // shown as a caption. Every other type shows only the text container, rendered as
                // the body. Each branch also hides the text view of the other mode, so a recycled
                // cell does not keep stale text.
                switch (Data.post.type)
                {
                    case PostType.Image:
                        {
                            vwTextContainer.SetGone(true);
                            vwImageContainer.SetGone(false);
                            vwAuthorContainer.SetGone(false);
                            btnPlay.SetHidden(true);
                            // The processing overlay is hidden explicitly for images because a
                            // recycled cell may have shown it for an earlier video item.
                            vwVideoProcessing.SetHidden(true);

                            txtCaption.SetText(_captionOptions, socialText, Data.post.sections);
                            txtCaption.SetGone(!Data.post.HasBody());

                            lblBody.SetGone(true);

                            break;
                        }
                    case PostType.Video:
                        {
                            vwTextContainer.SetGone(true);
                            vwImageContainer.SetGone(false);
                            vwAuthorContainer.SetGone(false);
                            btnPlay.SetHidden(false);
                            // The overlay stays visible while there is no video object or while
                            // its public_url is null or empty. It is hidden only once public_url
                            // has a value.
                            if (Data.post.video == null)
                            {
                                vwVideoProcessing.SetHidden(false);
                            }
                            else
                            {
                                vwVideoProcessing.SetHidden(!String.IsNullOrEmpty(Data.post.video.public_url));
                            }

							txtCaption.SetText(_captionOptions, socialText, Data.post.sections);
							txtCaption.SetGone(!Data.post.HasBody());

							lblBody.SetGone(true);

                            break;
                        }
                    default:
                        {
                            vwTextContainer.SetGone(false);
                            vwImageContainer.SetGone(true);
                            vwAuthorContainer.SetGone(true);

                            lblBody.SetText(_bodyOptions, socialText, Data.post.sections);
                            lblBody.SetGone(!Data.post.HasBody());

							txtCaption.SetGone(true);

							break;
                        }
                }

                // Name
                lblUserName.Text = String.Format("{0}", Data.post.GetHandleAndName());
                lblUserName2.Text = String.Format("{0}", Data.post.GetHandleAndName());

				// Has Like
				if (Data.liked)
				{
					// Liked and unliked states use different icon glyphs and colors, green versus
					// inactive. Both branches set the text and the color, so a recycled cell never
					// keeps the other state.
					lblLike.Text = "\uf004";
					lblLike.SetTextColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
				}
				else
				{
					lblLike.Text = "\uf08a";
					lblLike.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
				}

				// Favor
				if (Data.saved)
				{
					// The bookmark works the same way as the like: one glyph in yellow when saved,
					// and another glyph in the inactive color when not saved.
					lblBookmark.Text = "\uf02e";
					lblBookmark.SetTextColor(CoreAssumptions.COLOR_Yellow.ConvertHexToColor());
				}
				else
				{
					lblBookmark.Text = "\uf097";
					lblBookmark.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
				}

				// Force the layout appropriately
				int DEFAULT_HEIGHT = 240;
                int imageHeight = DEFAULT_HEIGHT;
                // The height is computed once per item and stored in the item's "imageHeight" tag,
                // so rebinding the same item later skips the measurement. Example: screen width
                // 1080 and parsed dimensions of Width 600 by Height 400 give (1080 − 10) × 400 /
                // 600 = 713.33, truncated to 713. The result is then clamped between 100 and the
                // screen height minus 150. If the dimensions cannot be parsed, the default of 240
                // is stored.
                if (!Data.TagExists("imageHeight"))
                {
                    var screenWidth = _activity.GetScreenWidth();
                    var screenHeight = _activity.GetScreenHeight() - 150;
                    var ssz = Size.Empty;
                    var size = "";
                    if (Data.post.image != null) { size = Data.post.image.thumb_medium_dimensions; }
                    // When both an image and a video are present, the video dimensions replace the
                    // image dimensions because they are assigned second.
                    if (Data.post.video != null) { size = Data.post.video.thumb_medium_dimensions; }
                    if (CoreUtility.TryParseDimensions(size, out ssz))
                    {
                        var calculatedHeight = (int)((screenWidth - 10) * (float)ssz.Height / (float)ssz.Width);
                        if (calculatedHeight < 100)
                            calculatedHeight = 100;
                        if (calculatedHeight > screenHeight)
                            calculatedHeight = screenHeight;
                        imageHeight = calculatedHeight;
                    }
                    Data.TagSet("imageHeight", imageHeight.ToString());
                }
                else
                {
                    // The tag holds the value written above as a string. If it cannot be read as
                    // an integer, the default of 240 is used.
                    imageHeight = Data.TagGetAsInt("imageHeight", DEFAULT_HEIGHT);
                }

                vwImageContainer.SetLinearLayoutSize(_activity, null, imageHeight);
                // The container size changed in code, so the root is asked to lay out again and
                // the cell's measured height follows the new image height.
                vwRoot.RequestLayout();

                if (includeImage)
                {
                    if (Data.post.image != null || Data.post.video != null)
                    {
                        if (Data.post.image != null)
                        {
                            // The bitmap is cleared only when the URL differs from the last one
                            // loaded. A recycled cell then shows nothing instead of another item's
                            // picture, while rebinding the same URL does not make the image
                            // flicker.
                            if (_previousImage != Data.post.image.thumb_medium_url)
                            {
                                imgImage.SetImageBitmap(null);
                            }
                            _previousImage = Data.post.image.thumb_medium_url;
                            Container.ImageLoader.DisplayImage(Data.post.image.thumb_medium_url, imgImage, Container.ImageLoaderDefaultOptions);

                        }
                        // If both an image and a video exist, the video thumbnail request is
                        // issued second, and _previousImage ends up holding the video URL.
                        if (Data.post.video != null)
                        {
                            if (_previousImage != Data.post.video.thumb_medium_url)
                            {
                                imgImage.SetImageBitmap(null);
                            }
                            _previousImage = Data.post.video.thumb_medium_url;
                            Container.ImageLoader.DisplayImage(Data.post.video.thumb_medium_url, imgImage, Container.ImageLoaderDefaultOptions);

                        }
                    }
                    else
                    {
                        // With no media at all, any bitmap left from an earlier item is removed.
                        imgImage.SetImageBitmap(null);
                    }
                }
            });
		}

        #region Actions

        protected void NavigateToEdit()
        {
            ExecuteMethod(nameof(NavigateToEdit), () =>
            {
				// Editing is handed to the owner only when it implements IFeedHost. Any other
				// owner ignores the request.
				if (Owner is IFeedHost host)
				{
					host.EditPost(Data);
				}
			});
        }

		/// <summary>
		/// Builds a fresh popup menu on each tap, so attaching OnMoreSelected here never stacks
		/// handlers. Each title is a spannable made of an icon glyph in the icon font, two spaces,
		/// and localized text in the regular font, all at 15sp in the same dark color.
		/// </summary>
		protected void PromptMore()
		{
            ExecuteMethod(nameof(PromptMore), () =>
            {
				var faction = Container.TalrolioApp.CurrentAccount.GetFaction(Data.faction_id);

				var font = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME);
				var fontRegular = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_REGULAR);

				var popup = new PopupMenu(Context, lblEllipse);
				popup.Inflate(Resource.Menu.SocialPopupMenu);

				var allText = Container.TalrolioApp.GetLocalizedText(I18NToken.ReportSpamInnapropriateContent, "Report Spam or Inappropriate");
				// An item the user has already reported shows the withdraw text. DoReportSpam then
				// sends the opposite of the current ignored flag.
				if (Data.ignored) { allText = Container.TalrolioApp.GetLocalizedText(I18NToken.ReportSpamInnapropriateRecall, "Withdraw Report"); }
				var fontAwesome = "\uf071";
				var regular = "  " + allText;
				var text = fontAwesome + regular;

				var spannable = new SpannableString(text);

				spannable.SetStyleSpan(text, fontAwesome, TypefaceStyle.Normal, "#1A171B".ConvertHexToColor(), font, 15.ToSp(Context));
				spannable.SetStyleSpan(text, regular, TypefaceStyle.Normal, "#1A171B".ConvertHexToColor(), fontRegular, 15.ToSp(Context));
				popup.Menu.FindItem(Resource.Id.Report).SetTitle(spannable);

                // The Edit title puts the faction's own name for a post into the localized "Edit
                // {0}" format.
                allText = string.Format(Container.TalrolioApp.GetLocalizedText(I18NToken.FormatEditFeedItem, "Edit {0}"), faction.naming.post);
				fontAwesome = "\uf044";
				regular = "  " + allText;
				text = fontAwesome + regular;

				spannable = new SpannableString(text);

				spannable.SetStyleSpan(text, fontAwesome, TypefaceStyle.Normal, "#1A171B".ConvertHexToColor(), font, 15.ToSp(Context));
				spannable.SetStyleSpan(text, regular, TypefaceStyle.Normal, "#1A171B".ConvertHexToColor(), fontRegular, 15.ToSp(Context));
				popup.Menu.FindItem(Resource.Id.Edit).SetTitle(spannable);

                // Edit is offered only to managers and to the post's author. For anyone else the
                // entry is removed before the menu is shown.
                if (!IsManager && Data.post.account_id != Container.TalrolioApp.CurrentAccount.account_id)
                {                    
					popup.Menu.RemoveItem(Resource.Id.Edit);
				}

				popup.MenuItemClick += OnMoreSelected;
				popup.Show();
			});
		}

		/// <summary>
		/// Routes the chosen menu entry by its item id. Any other id does nothing.
		/// </summary>
		protected void OnMoreSelected(object sender, PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod(nameof(OnMoreSelected), () =>
            {
				if (args.Item.ItemId == Resource.Id.Report)
				{
					DoReportSpam();
				}
				else if (args.Item.ItemId == Resource.Id.Edit)
				{
					NavigateToEdit();
				}
			});
        }

		/// <summary>
		/// Asks the server to delete the item for the given reason. The local Data is not changed:
		/// success shows a queued-for-deletion message for 2200 ms, and a failure or exception
		/// shows an error for 1500 ms.
		/// </summary>
		protected void DoDelete(string reason)
		{
            ExecuteMethodAsync(nameof(DoDelete), async () =>
            {
                try
                {
                    HUD.Show(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.FeedMessageProcessing, "Deleting.."));
                    var result = await Container.TalrolioApp.FeedItemDeleteAsync(
                        Data.faction_id,
                        Data.feed_item_id,
                        reason,
                        null
                    );
                    if (result.IsSuccess())
                    {
                        HUD.ShowSuccessWithStatus(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.FeedMessageProcessingDeleted, "Item Queued for deletion. It will disappear in a few moments."), 2200);
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
                }
            });
        }

		/// <summary>
		/// Unlike the like and bookmark toggles, this change waits for the server. The ignored flag
		/// is flipped only after a successful response, so a failed request leaves the item
		/// unchanged.
		/// </summary>
		protected void DoReportSpam()
		{
            ExecuteMethodAsync(nameof(DoReportSpam), async () =>
            {
                try
                {
                    var feedItem = Data;
                    HUD.Show(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.ProcessingMessage, "Processing.."));
                    // Sends !ignored, so one menu entry both files a report and withdraws it,
                    // depending on the current state.
                    var result = await Container.TalrolioApp.FeedItemSpamUnSafeAsync(
                        feedItem.faction_id,
                        feedItem.feed_item_id,
                        !feedItem.ignored,
                        null
                    );
                    if (result.IsSuccess())
                    {
                        feedItem.ignored = !feedItem.ignored;
                        if (feedItem.ignored)
                        {
                            HUD.ShowSuccessWithStatus(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.FormatFeedReportSuccess, "Item will be removed from your feed. Our team will also look into the posted item as soon as possible."), 2200);
                            // The cell is redrawn only after a new report. A withdrawal shows its
                            // message without a redraw.
                            ReBindData(false);
                        }
                        else
                        {
							HUD.ShowSuccessWithStatus(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.FeedReportWithdrawn, "Your report has been withdrawn."), 2200);
						}
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
                }
            });
        }

		/// <summary>
		/// Optimistic toggle: liked and the count change and redraw at once, then the server is
		/// called. A null result, a failed result or an exception reverses the change. Example:
		/// likes 5 and not liked becomes liked with 6. On failure liked is still true, so likes
		/// drops back to 5 and liked is set to !newLike, which is false.
		/// </summary>
		protected void DoToggleLike()
		{
            ExecuteMethodAsync(nameof(DoToggleLike), async () =>
            {
                var feedItem = Data;
                var newLike = !feedItem.liked;
                feedItem.liked = newLike;
                if (feedItem.liked)
                {
                    feedItem.likes++;
                }
                else
                {
                    feedItem.likes--;
                }

                // Clamped so that removing a like never shows a negative count, for example when
                // the server count was 0 but the item was marked liked.
                if (feedItem.likes < 0)
                {
                    feedItem.likes = 0;
                }
                ReBindData(false);

                try
                {
                    var result = await Container.TalrolioApp.FeedItemLikeUnSafeAsync(
                        feedItem.faction_id,
                        feedItem.feed_item_id,
                        newLike,
                        null
                    );
                    // The rollback undoes the earlier count change based on the current liked
                    // flag, clamps at zero again, restores liked, and redraws before the error is
                    // shown.
                    if (result == null || result.IsSuccess() == false)
                    {
                        if (feedItem.liked)
                        {
                            feedItem.likes--;
                        }
                        else
                        {
                            feedItem.likes++;
                        }

                        if (feedItem.likes < 0)
                        {
                            feedItem.likes = 0;
                        }

                        feedItem.liked = !newLike;

                        ReBindData(false);

                        HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    if (feedItem.liked)
                    {
                        feedItem.likes--;
                    }
                    else
                    {
                        feedItem.likes++;
                    }

                    if (feedItem.likes < 0)
                    {
                        feedItem.likes = 0;
                    }

                    feedItem.liked = !newLike;
                    ReBindData(false);

                    HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
                }
            });
        }

		/// <summary>
		/// Optimistic toggle like DoToggleLike, but there is no count to adjust. Saved is flipped
		/// and redrawn first, then put back if the server call fails or throws.
		/// </summary>
		protected void DoToggleBookMark()
		{
            ExecuteMethodAsync(nameof(DoToggleBookMark), async () =>
            {
                var feedItem = Data;
                var newSaved = !feedItem.saved;
                feedItem.saved = newSaved;
                ReBindData(false);

                try
                {
                    var result = await Container.TalrolioApp.FeedItemFavoriteUnSafeAsync(
                        feedItem.faction_id,
                        feedItem.feed_item_id,
                        newSaved,
                        null
                    );
                    if (result == null || result.IsSuccess() == false)
                    {
                        feedItem.saved = !newSaved;
                        ReBindData(false);

                        HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    feedItem.saved = !feedItem.saved;
                    ReBindData(false);
                    HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
                }
            });
        }

		/// <summary>
		/// Only managers get the approve/deny menu. For anyone else a tap on the moderation label
		/// does nothing.
		/// </summary>
		protected void PromptApprovePost()
		{
            ExecuteMethod(nameof(PromptApprovePost), () =>
            {
                if (IsManager == false)
                    return;
                
				var faction = Container.TalrolioApp.CurrentAccount.GetFaction(Data.faction_id);

				var popup = new PopupMenu(Context, lblModeration);
				popup.Inflate(Resource.Menu.ApproveFeedItem);

				var allText = Container.TalrolioApp.GetLocalizedText(I18NToken.ApprovePost, "Approve Post");
				var font = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME);
				var fontAwesome = "\uf164  ";
				// The faction's name for a post is formatted into the localized text. The icon
				// glyph and its two trailing spaces are styled at 19sp in the icon font and the
				// active color.
				var text = fontAwesome + String.Format(allText, faction.naming.post);

				var spannable = new SpannableString(text);
				spannable.SetStyleSpan(text, fontAwesome, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), font, 19.ToSp(Context));
				popup.Menu.FindItem(Resource.Id.Approve).SetTitle(spannable);

				allText = Container.TalrolioApp.GetLocalizedText(I18NToken.DenyPost, "Deny Post");
				fontAwesome = "\uf165  ";
				text = fontAwesome + String.Format(allText, faction.naming.post);

				spannable = new SpannableString(text);
				spannable.SetStyleSpan(text, fontAwesome, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), font, 19.ToSp(Context));
				popup.Menu.FindItem(Resource.Id.Deny).SetTitle(spannable);

				popup.MenuItemClick += OnApproveMenuClicked;
				popup.Show();
			});
		}

		/// <summary>
		/// Both menu entries call DoApprovePost with the currently bound item, with true for
		/// approve and false for deny.
		/// </summary>
		protected void OnApproveMenuClicked(object sender, PopupMenu.MenuItemClickEventArgs args)
		{
            ExecuteMethod(nameof(OnApproveMenuClicked), () =>
            {
				if (args.Item.ItemId == Resource.Id.Approve)
				{
					DoApprovePost(Data, true);
				}
				else if (args.Item.ItemId == Resource.Id.Deny)
				{
					DoApprovePost(Data, false);
				}
			});
		}

		/// <summary>
		/// After a successful server call the status is set locally to Allowed or Removed. BindData
		/// then runs again with the current Owner and Context, which redraws the whole cell,
		/// including the moderation label. If the call fails or throws, the status is left
		/// unchanged.
		/// </summary>
		protected void DoApprovePost(FeedItem data, bool approve)
		{
            ExecuteMethodAsync(nameof(DoApprovePost), async () =>
            {
                try
                {
                    HUD.Show(Context, _baseViewModel.Text_General_Sending);
                    var result = await Container.TalrolioApp.FeedItemApproveAsync(
                        data.faction_id,
                        data.feed_item_id,
                        approve,
                        null
                    );
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        if (approve)
                        {
                            data.status = FeedItemStatus.Allowed;
                        }
                        else
                        {
                            data.status = FeedItemStatus.Removed;
                        }
                        BindData(Owner, Context, Data);
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(Context, _baseViewModel.Text_General_UnableToSubmit, 1500);
                    }
                }
                catch (Exception)
                {
                    HUD.ShowErrorWithStatus(Context, _baseViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }

        /// <summary>
        /// The route is built from the item's faction and its author account. If the owner is
        /// neither a BaseFragment nor a BaseActivity, nothing opens.
        /// </summary>
        protected void NavigateToPublicProfile()
        {
            ExecuteMethod(nameof(NavigateToPublicProfile), () =>
            {
                var route = PublicProfileActivity.CreateRoute(Data.faction_id, Data.ToAccountSimple());
                if (_baseFragment != null)
                {
                    _baseFragment.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route);
                    return;
                }
                if (_baseActivity != null)
                {
                    _baseActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false);
                    return;
                }
            });
        }

		#endregion

		#region Events

		/// <summary>
		/// No ExecuteMethod wrapper is needed here, because PromptMore wraps its own body.
		/// </summary>
		void lblEllipse_Click(object sender, EventArgs e)
		{
            PromptMore();
		}

		/// <summary>
		/// The handler only starts the toggle. DoToggleLike runs asynchronously and updates the
		/// cell itself.
		/// </summary>
		void lblLike_Click(object sender, EventArgs e)
		{
            ExecuteMethod(nameof(lblLike_Click), () =>
            {
                DoToggleLike();
            });
        }

		void lblBookmark_Click(object sender, EventArgs e)
		{
            ExecuteMethod(nameof(lblBookmark_Click), () =>
            {
                DoToggleBookMark();
            });
        }

		/// <summary>
		/// Opens the comments screen for the bound item. As with the other navigation handlers, the
		/// fragment is preferred and the activity is the fallback.
		/// </summary>
		void lblComment_Click(object sender, EventArgs e)
		{
            ExecuteMethod(nameof(lblComment_Click), () =>
            {
                var route = CommentsActivity.CreateRoute(Data);
                if (_baseFragment != null)
                {
                    _baseFragment.StartActivity<CommentsActivity, CommentsActivity.RouteInfo>(route);
                    return;
                }
                if (_baseActivity != null)
                {
                    _baseActivity.StartActivity<CommentsActivity, CommentsActivity.RouteInfo>(route, false);
                    return;
                }
            });
        }

		/// <summary>
		/// PromptApprovePost checks IsManager itself, so this handler calls it directly.
		/// </summary>
		void lblModeration_Click(object sender, EventArgs e)
		{
			PromptApprovePost();
		}

		void imgAvatar_Click(object sender, EventArgs e)
		{
			NavigateToPublicProfile();
		}

		void icnAvatar_Click(object sender, EventArgs e)
		{
			NavigateToPublicProfile();
		}

		/// <summary>
		/// A SocialFragment owner handles media detail itself. Otherwise the manager flag is worked
		/// out here, from the faction manager record or from post authorship, rather than taken
		/// from IsManager. The media screen is then opened with the slide-expand enter animation.
		/// </summary>
		void imgImage_Click(object sender, EventArgs e)
		{
            ExecuteMethod(nameof(imgImage_Click), () =>
            {
				if (_baseFragment is SocialFragment)
				{
					(_baseFragment as SocialFragment).NavigateToMediaDetail(Data);
				}
				else
				{
					var manager = Container.TalrolioApp.CurrentAccount.GetFactionManager(Data.faction_id);
					bool isManager = manager != null || Data.post.account_id == Container.TalrolioApp.CurrentAccount.account_id;
					var route = MediaDetailActivity.CreateRoute(Data, isManager);
					if (_baseFragment != null)
					{
						_baseFragment.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(route, true, Resource.Animation.slide_expand_enter, 0);
						return;
					}
					else if (_baseActivity != null)
					{
						_baseActivity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(route, false, true, Resource.Animation.slide_expand_enter, 0);
						return;
					}
				}
			});
		}

		/// <summary>
		/// Acts only when the item targets a group. It loads the group membership first, and only
		/// on success does it dismiss the HUD and open the group detail screen with the matching
		/// available faction. A failed result or an exception shows the unable-to-load message.
		/// </summary>
		void vwTargetContainer_Click(object sender, EventArgs e)
		{
            ExecuteMethodAsync("OnTargetClick", async () =>
			{
				if (Data.group_id.HasValue)
				{
					var vm = new BaseViewModelLanguage(string.Empty);
					try
					{
						HUD.Show(Context, vm.Text_General_Loading);
						var result = await Container.TalrolioApp.GroupMemberGetAsync(
							Data.faction_id,
							Data.group_id.Value,
                            null
						);
						if (result.IsSuccess())
						{
							HUD.Dismiss();

							var faction = Container.TalrolioApp.GetAvailableFactions(false).FirstOrDefault(x => x.faction_id == Data.faction_id);
							var route = GroupDetailActivity.CreateRoute(faction, result.item);
							if (_baseFragment != null)
							{
								_baseFragment.StartActivity<GroupDetailActivity, GroupDetailActivity.RouteInfo>(route);
								return;
							}
							else if (_baseActivity != null)
							{
								_baseActivity.StartActivity<GroupDetailActivity, GroupDetailActivity.RouteInfo>(route, false);
								return;
							}
						}
						else
						{
							HUD.ShowErrorWithStatus(Context, vm.Text_General_UnableToLoad, 1500);
						}
					}
					catch
					{
						HUD.ShowErrorWithStatus(Context, vm.Text_General_UnableToLoad, 1500);
					}
				}
			});
		}

		#endregion

		#region Events

		/// <summary>
		/// Called for link spans in both the caption and body markdown. The span's Argument is
		/// passed to the platform, which opens it as a URL or deep link.
		/// </summary>
		protected void OnLinkTapped(CoreClickableSpan span, View view)
		{
            ExecuteMethod(nameof(OnLinkTapped), () =>
            {
				Container.ViewPlatform.OpenUrlOrDeepLink(span.Argument);
            });
        }

#endregion
	}
}
