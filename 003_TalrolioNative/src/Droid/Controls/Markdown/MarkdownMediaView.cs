/*
 * Builds a media block for one markdown section: it works out a preview height from the asset's
 * thumbnail dimensions or from an in-memory bitmap. It then rebuilds its children as one
 * RelativeLayout that holds an optional preview image and, for video sections, either a waiting
 * panel or a centred tap target. SetMedia stores the section and its asset in properties that the
 * click handlers read later, so it has to run before any tap is handled. Taps go through
 * ShowDetail, which calls ActionAnythingTapped when it is set and otherwise opens
 * MediaDetailActivity. When a video has no asset yet, a tap shows a toast instead.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using Talrolio.Droid;
using Talrolio.SDK.Models;
using System.Drawing;

namespace Talrolio.Native.Droid.Controls.Markdown
{
    /// <summary>
    /// Markdown media view.
    /// </summary>
    public class MarkdownMediaView : BaseLinearLayout
    {
        public MarkdownMediaView(Context context) : base(context)
        {
        }

        public MarkdownMediaView(Context contect, IAttributeSet attrs) : base(contect, attrs)
        {
        }

        public MarkdownMediaView(Context contect, IAttributeSet attrs, int defStyleAttr) : base(contect, attrs, defStyleAttr)
        {
        }

        public MarkdownMediaView(Context contect, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(contect, attrs, defStyleAttr, defStyleRes)
        {
        }

        /// <summary>
        /// Constructor the Xamarin runtime uses when it wraps an existing Java instance through a
        /// JNI handle.
        /// </summary>
        public MarkdownMediaView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Filled by SetMedia from section.asset and read by the click handlers to choose between a
        /// toast and ShowDetail.
        /// </summary>
        public FactionAsset Asset { get; set; }
        public MarkdownSection Section { get; set; }
        /// <summary>
        /// When set, this takes the place of the default navigation to MediaDetailActivity for
        /// every tap that reaches ShowDetail.
        /// </summary>
        public Action ActionAnythingTapped { get; set; }

        /// <summary>
        /// Bounds for the preview height before the ToDip conversion applied to the containing box.
        /// </summary>
        public const int MAX_IMAGE_HEIGHT = 400;
        public const int MIN_IMAGE_HEIGHT = 20;

        public void SetMedia(MarkdownOptions options, MarkdownSection section)
        {
            ExecuteMethod(nameof(SetMedia), delegate
            {
                Section = section;

                Asset = section.asset;
                var act = Context as Activity;
                int finalHeight = 0;
                // Context must be an Activity here, because the screen width drives the preview
                // height.
                int width = act.GetScreenWidth();
                int height = act.GetScreenHeight() - 150;
                if (height > MAX_IMAGE_HEIGHT)
                    height = MAX_IMAGE_HEIGHT;

                if (section.asset != null)
                {
                    System.Drawing.Size size = System.Drawing.Size.Empty;
                    string s = section.asset.thumb_medium_dimensions;

                    // If the dimension string does not parse, finalHeight stays 0 and no preview
                    // image is added.
                    if (CoreUtility.TryParseDimensions(s, out size))
                    {
                        // Scales the thumbnail's aspect ratio to the usable width, then clamps it.
                        // For example, with width 1080, margin 80 and 800x600 dimensions,
                        // 1000*600/800 = 750, which is clamped to 400.
                        int h = (int)((float)(width - options.TotalHorizontalMargin) * (float)size.Height / size.Width);
                        if (h < MIN_IMAGE_HEIGHT) h = MIN_IMAGE_HEIGHT;
                        if (h > MAX_IMAGE_HEIGHT) h = MAX_IMAGE_HEIGHT;
                        finalHeight = h;
                    }
                }
                else if(section.native_data != null)
                {
                    // Local data is used only when there is no asset; a non-Bitmap object leaves
                    // finalHeight at 0.
                    var bitmap = section.native_data as Android.Graphics.Bitmap;
                    if (bitmap != null)
                    {
                        // The same aspect-ratio calculation and clamping as the asset branch,
                        // using the bitmap's own pixel size.
                        int h = (int)((float)(width - options.TotalHorizontalMargin) * (float)bitmap.Height / bitmap.Width);
                        if (h < MIN_IMAGE_HEIGHT) h = MIN_IMAGE_HEIGHT;
                        if (h > MAX_IMAGE_HEIGHT) h = MAX_IMAGE_HEIGHT;
                        finalHeight = h;
                    }
                }

                // Clearing first means that repeated SetMedia calls replace the earlier content
                // instead of stacking it.
                RemoveAllViews();
                var box = new RelativeLayout(this.Context);
                // The box is 10 units taller than the preview, so it keeps that height even when
                // finalHeight is 0.
                box.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, (finalHeight + 10).ToDip(this.Context));
                
                if(finalHeight > 0)
                {
                    var imageView = new ImageView(this.Context);
                    imageView.Background = CoreAssumptions.COLOR_SuperLight.ConvertHexToDrawable();
                    imageView.SetScaleType(ImageView.ScaleType.FitCenter);
                    RelativeLayout.LayoutParams paramsImage = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                    paramsImage.TopMargin = 5;
                    paramsImage.BottomMargin = 5;
                    imageView.LayoutParameters = paramsImage;

                    // A server asset is loaded from its medium thumbnail URL through the shared
                    // image loader; local data is assigned directly as a bitmap.
                    if (section.asset != null)
                        Container.ImageLoader.DisplayImage(section.asset.thumb_medium_url, imageView, Container.ImageLoaderDefaultOptions);
                    else if (section.native_data != null)
                        imageView.SetImageBitmap(section.native_data as Android.Graphics.Bitmap);
                    // The preview's tap handler reads Asset and Section at tap time, not the
                    // values captured here.
                    imageView.Click += imageView_Click;
                    box.AddView(imageView);
                }

                // Children of the RelativeLayout that are added later are drawn over the preview,
                // so the waiting panel or the tap target covers the image.
                if (section.kind == MarkdownSectionKind.video)
                {
                    //tap to play
                    if (section.asset == null || string.IsNullOrEmpty(section.asset.public_url))
                    {
                        var noVideoPanel = new LinearLayout(this.Context);
                        noVideoPanel.Orientation = Android.Widget.Orientation.Vertical;
                        RelativeLayout.LayoutParams paramsNoVideoPanel = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                        paramsNoVideoPanel.TopMargin = 5;
                        paramsNoVideoPanel.BottomMargin = 5;
                        noVideoPanel.LayoutParameters = paramsNoVideoPanel;
                        noVideoPanel.Background = CoreAssumptions.COLOR_Inactive.ConvertHexToDrawable();
                        noVideoPanel.SetGravity(GravityFlags.Center);
                        // The two labels share their styling, but each one needs its own
                        // LayoutParams instance.
                        var pleaseWaitLabel = new CoreTextView(Context);
                        pleaseWaitLabel.SetCustomFont(CoreAssumptions.FONT_REGULAR);
                        pleaseWaitLabel.SetTextColor(Android.Graphics.Color.White);
                        pleaseWaitLabel.SetTextSize(ComplexUnitType.Sp, options.FontSize);
                        LinearLayout.LayoutParams paramsPleaseWaitLabel = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        paramsPleaseWaitLabel.BottomMargin = 6.ToDip(Context);
                        pleaseWaitLabel.LayoutParameters = paramsPleaseWaitLabel;
                        pleaseWaitLabel.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.MARKDOWN_Data_PleaseWait, "Encoding takes a minute to process.");
                        noVideoPanel.AddView(pleaseWaitLabel);
                        pleaseWaitLabel = new CoreTextView(Context);
                        pleaseWaitLabel.SetCustomFont(CoreAssumptions.FONT_REGULAR);
                        pleaseWaitLabel.SetTextColor(Android.Graphics.Color.White);
                        pleaseWaitLabel.SetTextSize(ComplexUnitType.Sp, options.FontSize);
                        paramsPleaseWaitLabel = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        paramsPleaseWaitLabel.BottomMargin = 6.ToDip(Context);
                        pleaseWaitLabel.LayoutParameters = paramsPleaseWaitLabel;
                        pleaseWaitLabel.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.MARKDOWN_Data_PleaseWait2, "Once available, you will be able to play.");
                        noVideoPanel.AddView(pleaseWaitLabel);
                        box.AddView(noVideoPanel);
                    }
                    else
                    {
                        // A 100x100 text view drawn in the icon font and centred by
                        // CenterInParent; it is shown only when a public URL exists.
                        var playbutton = new CoreTextView(Context);
                        playbutton.SetCustomFont(CoreAssumptions.FONT_AWESOME);
                        playbutton.SetTextColor(Android.Graphics.Color.White);
                        playbutton.SetTextSize(ComplexUnitType.Sp, 30);

                        RelativeLayout.LayoutParams playbuttonp = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        playbuttonp.Width = 100.ToDip(Context);
                        playbuttonp.Height = 100.ToDip(Context);
                        playbuttonp.AddRule(LayoutRules.CenterInParent);
                        playbutton.Gravity = GravityFlags.Center;
                        playbutton.LayoutParameters = playbuttonp;
                        playbutton.Text = "\uF144";
                        playbutton.Click += btnPlay_Click;
                        box.AddView(playbutton);
                    }
                }

                AddView(box);
            }
            );
        }

        private void ShowDetail()
        {
            ExecuteMethod(nameof(ShowDetail), delegate
            {
            // The callback takes precedence, so hosts that set it receive every detail request and
            // no activity is started.
            if (ActionAnythingTapped != null)
                ActionAnythingTapped();
            else
            {
                // Picks the route from the section kind. Asset is passed as stored by SetMedia,
                // and the activity is started with the slide_in_up animation and no exit
                // animation.
                MediaDetailActivity.RouteInfo d = null;
                if (Section.kind == MarkdownSectionKind.image)
                    d = MediaDetailActivity.CreateRouteForPhoto(Asset);
                if (Section.kind == MarkdownSectionKind.video)
                    d = MediaDetailActivity.CreateRouteForVideo(Asset);

                (Context as BaseActivity).StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(
                    d,
                    forResult: false, animate: true,
                    enter: Resource.Animation.slide_in_up, exit: 0);
            }
            }
            );
        }
       
        /// <summary>
        /// The preview tap opens detail only for image assets. With an asset of another type the
        /// tap does nothing, so playback goes through the play control.
        /// </summary>
        private void imageView_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(imageView_Click), delegate
            {
            if (Asset == null)
            {
                //show toasts for videos
                if (Section.kind == MarkdownSectionKind.video)
                {
                    // ui_media_complete separates the two waiting states: true gives the
                    // processing message and false gives the uploading message.
                    if (Section.ui_media_complete)
                        HUD.ShowToast(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.MARKDOWN_Data_PleaseWaitVideoProcessing, "Encoding takes a minute to process. Once available, you will be able to play."));
                    else
                        HUD.ShowToast(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.MARKDOWN_Data_PleaseWaitVideoUploading, "Video is still uploading."));
                }
            }
            else if (Asset.type == AssetType.Image)
                ShowDetail();
            }
            );
        }

        /// <summary>
        /// Shows the same pair of waiting toasts as the preview tap when Asset is null. Otherwise,
        /// any asset type goes to ShowDetail.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnPlay_Click), delegate
            {
            if (Asset == null)
            {
                if (Section.ui_media_complete)
                    HUD.ShowToast(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.MARKDOWN_Data_PleaseWaitVideoProcessing, "Videos take a few minutes to process. Once available, you will be able to play."));
                else
                    HUD.ShowToast(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.MARKDOWN_Data_PleaseWaitVideoUploading, "Video is still uploading."));
                // Returns early so that no detail route is built without an asset.
                return;
            }
            else
                ShowDetail();
            }
            );
        }
    }
}
