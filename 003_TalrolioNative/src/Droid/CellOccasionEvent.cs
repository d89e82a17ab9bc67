/*
 * Binds one Occasion to a list row, showing its title, location, counts, tags, a thumbnail sized
 * to the screen, date and time labels, and a response icon. BindData is the entry point and calls
 * EnsureInitialized first, which sets up the tag layout and click handlers once per cell instance,
 * because the same cell is reused for different occasions. Each bind records the owner as either a
 * SearchActivity or an OccasionsFragment, and the click handlers read those fields later. The
 * computed image height is stored as a tag on the occasion itself, so binding the same model again
 * skips the measurement.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Java.Lang;
using System;

namespace Talrolio.Native.Droid
{

    /// <summary>
    /// List cell that displays an occasion event.
    /// </summary>
    public class CellOccasionEvent : CoreCell<Occasion>
    {
        #region Properties

        /// <summary>
        /// Guards EnsureInitialized so the wiring runs once per cell instance, not once per bind.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Set on every bind from the owner and left null when the owner is not an
        /// OccasionsFragment; the navigation methods and the detail click read it when no search
        /// activity is set.
        /// </summary>
        private OccasionsFragment _fragment;
        /// <summary>
        /// Set on every bind; when it is non-null, every click handler hands the occasion to it
        /// instead of navigating.
        /// </summary>
        private SearchActivity _searchActivity;
        /// <summary>
        /// Horizontal layout for the tag strip, created once and shared by every adapter later
        /// assigned to vwTags.
        /// </summary>
        private LinearLayoutManager _layoutManger;
        /// <summary>
        /// Replaced with a fresh adapter on each bind that has tags; when the occasion has none,
        /// the list is detached instead.
        /// </summary>
        private CoreRecyclerArrayAdapter<CellOccasionTag, IDPair> _tagAdapter;
        #endregion

        #region Constructors

        public CellOccasionEvent()
            : base(nameof(CellOccasionEvent))
        {
        }

        #endregion

        #region Layout support

        public override int ResourceID => Resource.Layout.CellOccasionEvent;

        protected AndroidX.RecyclerView.Widget.RecyclerView vwTags => GetControl<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.vwTags);
        protected Android.Widget.RelativeLayout vwTagsContainer => GetControl<Android.Widget.RelativeLayout>(Resource.Id.vwTagsContainer);

        #endregion

        #region Layout

        /// <summary>
        /// Ensures the initialized.
        /// </summary>
        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                // A reused cell is bound many times, and without this early return each bind would
                // add another subscription, so a single tap would run the handler several times.
                if (_initialized)
                {
                    return;
                }
                _initialized = true;
                this._layoutManger = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);
                vwTags.SetLayoutManager(_layoutManger);

                // The date, time, title, location, response and image views all open the
                // occasion's detail through one shared handler.
                vwDates.Click += vwDetail_Click;
                vwTime.Click += vwDetail_Click;
                vwTitle.Click += vwDetail_Click;
                lblLocation.Click += vwDetail_Click;
                lblResponse.Click += vwDetail_Click;
                imgImage.Click += vwDetail_Click;
                // The comment icon and its count label share a handler, and so do the attendee
                // icon and its label, so a tap on either part behaves the same.
                icnComments.Click += vwComments_Click;
                lblComments.Click += vwComments_Click;
                icnAttendees.Click += icnAttendees_Click;
                lblAttendees.Click += icnAttendees_Click;
            });
        }

        /// <summary>
        /// Handles the Click event of the attendees controls.
        /// </summary>
        private void icnAttendees_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwComments_Click), () =>
            {
                // Inside search results, tapping the attendees views only reports the selection
                // and does not open the attendee directory.
                if (_searchActivity != null)
                {
                    _searchActivity.CellSelected(Data);
                }
                else
                    NavigateToAttendees();
            });
        }

        /// <summary>
        /// Handles the Click event of the comments controls.
        /// </summary>
        private void vwComments_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwComments_Click), () =>
            {
                // Same routing as the attendees handler: a search owner takes precedence over
                // navigating to the comments screen.
                if (_searchActivity != null)
                {
                    _searchActivity.CellSelected(Data);
                }
                else
                    NavigateToComments();
            });
        }

        protected Android.Widget.ImageView imgImage => GetControl<Android.Widget.ImageView>(Resource.Id.imgImage);
        protected Android.Widget.RelativeLayout vwImageContainer => GetControl<Android.Widget.RelativeLayout>(Resource.Id.vwImageContainer);
        protected Android.Widget.TextView btnPlay => GetControl<Android.Widget.TextView>(Resource.Id.btnPlay);


        #region Video Placeholder
        protected Android.Widget.TextView lblVideoProcessing1 => GetControl<Android.Widget.TextView>(Resource.Id.lblVideoProcessing1);
        protected Android.Widget.TextView lblVideoProcessing2 => GetControl<Android.Widget.TextView>(Resource.Id.lblVideoProcessing2);
        protected Android.Widget.LinearLayout vwVideoProcessing => GetControl<Android.Widget.LinearLayout>(Resource.Id.vwVideoProcessing);
        #endregion

        protected Android.Widget.TextView lblStartDayOfWeek => GetControl<Android.Widget.TextView>(Resource.Id.lblStartDayOfWeek);
        protected Android.Widget.TextView lblTitle => GetControl<Android.Widget.TextView>(Resource.Id.lblTitle);
        protected Android.Widget.TextView lblLocation => GetControl<Android.Widget.TextView>(Resource.Id.lblLocation);
        protected Android.Widget.TextView lblFull => GetControl<Android.Widget.TextView>(Resource.Id.lblFull);

        protected Android.Widget.TextView lblStart => GetControl<Android.Widget.TextView>(Resource.Id.lblStart);
        protected Android.Widget.TextView lblStartDate => GetControl<Android.Widget.TextView>(Resource.Id.lblStartDate);

        protected Android.Widget.TextView lblEnd => GetControl<Android.Widget.TextView>(Resource.Id.lblEnd);
        protected Android.Widget.TextView lblEndDate => GetControl<Android.Widget.TextView>(Resource.Id.lblEndDate);

        protected Android.Widget.TextView lblResponse => GetControl<Android.Widget.TextView>(Resource.Id.lblResponse);

        protected Android.Widget.TextView lblEnds => GetControl<Android.Widget.TextView>(Resource.Id.lblEnds);
        protected Android.Widget.TextView lblStarts => GetControl<Android.Widget.TextView>(Resource.Id.lblStarts);

        protected Android.Widget.TextView icnAttendees => GetControl<Android.Widget.TextView>(Resource.Id.icnAttendees);
        protected Android.Widget.TextView lblAttendees => GetControl<Android.Widget.TextView>(Resource.Id.lblAttendees);
        protected Android.Widget.TextView icnComments => GetControl<Android.Widget.TextView>(Resource.Id.icnComments);
        protected Android.Widget.TextView lblComments => GetControl<Android.Widget.TextView>(Resource.Id.lblComments);
        protected Android.Widget.LinearLayout vwRoot => GetControl<Android.Widget.LinearLayout>(Resource.Id.vwRoot);

        protected Android.Widget.LinearLayout vwDates => GetControl<Android.Widget.LinearLayout>(Resource.Id.vwDates);
        protected Android.Widget.LinearLayout vwTime => GetControl<Android.Widget.LinearLayout>(Resource.Id.vwTime);
        protected Android.Widget.LinearLayout vwTitle => GetControl<Android.Widget.LinearLayout>(Resource.Id.vwTitle);

        #endregion

        #region Overrides

        /// <summary>
        /// Binds the data.
        /// </summary>
        public override void BindData(object owner, Context context, Occasion data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                // Must run before any view is bound so that vwTags already has its layout manager
                // when an adapter is set.
                EnsureInitialized();

                // Keep reference to the model.
                this.Data = data;
                // Only one of these two casts can succeed for a given owner; the other field
                // becomes null, and that decides how later clicks are routed.
                _searchActivity = owner as SearchActivity;
                _fragment = owner as OccasionsFragment;

                lblTitle.Text = data.title.Trim();
                lblLocation.Text = data.location.Trim();

                lblComments.Text = data.remark_total.ToShortCount() + " ";
                lblAttendees.Text = data.attending.ToShortCount() + " ";
                lblFull.SetHidden(!data.is_full);



                
                // This visibility is set again inside the ui_list branch further down, so both
                // places must agree if either changes.
                vwDates.SetGone(!data.ui_list);



                // The null-conditional check treats a null tag list like an empty one, because
                // null > 0 is false, so the else branch runs for both.
                if (data.term_tag_list?.Length > 0)
                {
                    vwTagsContainer.SetGone(false);
                    vwTags.SetHidden(false);
                    // A new adapter is built on each bind so the strip shows this occasion's tags
                    // rather than those of the occasion the recycled cell held before.
                    _tagAdapter = new CoreRecyclerArrayAdapter<CellOccasionTag, IDPair>(this, Context, Resource.Layout.CellOccasionTag, data.term_tag_list);
                    vwTags.SetAdapter(_tagAdapter);
                }
                else
                {
                    vwTagsContainer.SetGone(true);
                    // Detaching the adapter prevents a recycled cell from keeping the previous
                    // occasion's tag items.
                    vwTags.SetAdapter(null);
                    vwTags.SetHidden(true);

                    vwTags.SetGone(true);
                }


                if (data.image == null && data.video == null)
                {
                    vwImageContainer.SetGone(true);
                }
                else // We had some images.
                {

                    vwImageContainer.SetGone(false);

                    // When an occasion has both an image and a video, the video block runs second
                    // and leaves the play button visible.
                    if (data.image != null)
                    {
                        btnPlay.SetHidden(true);
                        vwVideoProcessing.SetHidden(true);
                    }

                    if (data.video != null)
                    {
                        btnPlay.SetHidden(false);
                        // The processing placeholder shows only while the video has no public URL
                        // yet; a null or empty URL keeps it visible.
                        vwVideoProcessing.SetHidden(!string.IsNullOrEmpty(data.video.public_url));
                    }
                }



                int imageHeight = 0;
                // The height is cached on the model, so each occasion is measured once and later
                // binds read the stored value. When parsing fails, 0 is stored and reused.
                if (!Data.TagExists("imageHeight"))
                {

                    var width = Context.GetScreenWidth();
                    // Caps the thumbnail at 60% of screen height; on a 1920-pixel-tall screen the
                    // cap is 1152.
                    var maxHeight = (int)(Context.GetScreenHeight() * .6f);

                    var size = System.Drawing.Size.Empty;

                    var imgUrl = "";

                    if (data.image != null)
                    {
                        imgUrl = data.image.thumb_medium_dimensions;
                    }

                    // Video dimensions overwrite image dimensions when both are present, so the
                    // height follows the video thumbnail.
                    if (data.video != null)
                    {
                        imgUrl = data.video.thumb_medium_dimensions;
                    }

                    if (imgUrl.TryParseDimensions(out size))
                    {
                        // Scales the thumbnail's aspect ratio to the screen width less 30,
                        // truncating toward zero. Example: a width of 1080 and dimensions of 800
                        // by 600 give (1050 × 600) / 800 = 787.5, which becomes 787.
                        var height = (int)(((float)width - 30) * size.Height / size.Width);
                        if (height > maxHeight)
                            height = maxHeight;
                        imageHeight = height;
                    }

                    Data.TagSet("imageHeight", imageHeight.ToString());
                }
                else
                    imageHeight = Data.TagGetAsInt("imageHeight");

                // This runs even when the height is 0; in that case the container has already been
                // set gone because there is no media.
                this.vwImageContainer.SetLinearLayoutSize(Context, height: imageHeight);
                this.vwRoot.RequestLayout();
                // Clears the bitmap a previous bind left, so a reused cell does not show the last
                // occasion's picture before the new thumbnail is requested.
                this.imgImage.SetImageBitmap(null);

                if (data.image != null || data.video != null)
                {
                    if (data.image != null)
                    {
                        Container.ImageLoader.DisplayImage(data.image.thumb_medium_url, imgImage, Container.ImageLoaderDefaultOptions);
                    }

                    // When both media exist, the video thumbnail is requested after the image,
                    // into the same ImageView.
                    if (data.video != null)
                    {
                        Container.ImageLoader.DisplayImage(data.video.thumb_medium_url, imgImage, Container.ImageLoaderDefaultOptions);
                    }

                }




                // List mode shows a day-of-week label ("ddd") plus start and end dates ("MMM d").
                // The end date is hidden when ui_sameday is set, and times use the short time
                // pattern "t".
                if (data.ui_list)
                {
                    vwDates.SetGone(false);
                    lblStartDayOfWeek.SetVisible(true);
                    lblStartDayOfWeek.Text = data.start_utc.ToLocalTime().ToString("ddd");

                    // All-day events replace the start time with localized "ALL DAY" text and hide
                    // the end time and the starts/ends captions.
                    if (data.allday)
                    {

                        lblEnds.SetVisible(false);
                        lblStarts.SetVisible(false);
                        lblStart.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.CELL_OCCASION_EVENT_ALLDAY, "ALL DAY");
                        lblEnd.SetHidden(true);
                        lblStartDate.Text = data.start_utc.ToLocalTime().ToString("MMM d");
                        if (data.ui_sameday)
                            lblEndDate.SetHidden(true);
                        else
                        {
                            lblEndDate.Text = data.end_utc.ToLocalTime().ToString("MMM d");
                            lblEndDate.SetHidden(false);
                        }

                    }
                    else
                    {
                        lblEnds.SetVisible(true);
                        lblStarts.SetVisible(true);
                        lblEnd.SetHidden(false);
                        lblStart.Text = data.start_utc.ToLocalTime().ToString("t");
                        lblEnd.Text = data.end_utc.ToLocalTime().ToString("t");
                        lblStartDate.Text = data.start_utc.ToLocalTime().ToString("MMM d");

                        if (data.ui_sameday)
                            lblEndDate.SetHidden(true);
                        else
                        {
                            lblEndDate.Text = data.end_utc.ToLocalTime().ToString("MMM d");
                            lblEndDate.SetHidden(false);
                        }
                    }
                }
                else
                {
                    // Outside list mode the date block and captions are first switched off, then
                    // the branches below turn back on only the caption that applies.
                    vwDates.SetGone(true);
                    lblEnds.SetVisible(false);
                    lblStarts.SetVisible(false);
                    lblStartDayOfWeek.SetVisible(false);
                    if (data.allday)
                    {

                        lblStart.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.CELL_OCCASION_EVENT_ALLDAY, "ALL DAY");
                    }
                    else
                    {

                        // A flag for the starting day shows the start time, a flag for the ending
                        // day leaves the start text empty, and any other day of a multi-day event
                        // reads as all day.
                        if (data.ui_startday)
                        {
                            lblStarts.SetVisible(true);
                            lblStart.Text = data.start_utc.ToLocalTime().ToString("t");

                        }
                        else if (data.ui_endday)
                        {
                            lblEnds.SetVisible(true);
                            lblStart.Text = string.Empty;
                        }
                        else
                            lblStart.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.CELL_OCCASION_EVENT_ALLDAY, "ALL DAY");

                    }

                    // The end time appears only on the ending day of an event that is not all day;
                    // every other case hides it, so a recycled cell does not keep a stale end
                    // time.
                    if (!data.allday && data.ui_endday)
                    {
                        lblEnd.SetHidden(false);
                        lblEnd.Text = data.end_utc.ToLocalTime().ToString("t");
                        lblEnds.SetVisible(true);
                    }
                    else
                        lblEnd.SetHidden(true);

                }

                // An invalid response sequence tints the whole row red; otherwise the background
                // is reset to white so a reused cell loses a previous tint.
                if (data.occasion_response != null && data.occasion_response.sequence_invalid)
                {
                    this.vwRoot.SetBackgroundColor(CoreAssumptions.COLOR_RedBack.ConvertHexToColor());
                }
                else
                {
                    this.vwRoot.SetBackgroundColor(Android.Graphics.Color.White);
                }


                // The response icon applies only to the Event kind; every other kind hides it.
                switch (data.kind)
                {
                    case OccasionKind.Event:

                        // An event without a response record hides the icon instead of showing a
                        // default state.
                        if (data.occasion_response == null)
                        {

                            lblResponse.SetHidden(true);
                        }
                        else
                        {
                            switch (data.occasion_response.response)
                            {
                                case AttendingType.Attending:
                                    lblResponse.SetTextColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
                                    lblResponse.Text = "\uF274";
                                    break;
                                case AttendingType.Tentative:
                                    lblResponse.SetTextColor(CoreAssumptions.COLOR_Red.ConvertHexToColor());
                                    lblResponse.Text = "\uF272";
                                    break;
                                // Any response other than Attending or Tentative gets the orange
                                // icon, including values added to AttendingType later.
                                default:
                                    lblResponse.SetTextColor(CoreAssumptions.COLOR_FocusOrange.ConvertHexToColor());
                                    lblResponse.Text = "\uF133";
                                    break;
                            }

                            // An invalid sequence recolors the icon red after the switch, whatever
                            // response was picked.
                            if (data.occasion_response.sequence_invalid)
                            {
                                lblResponse.SetTextColor(CoreAssumptions.COLOR_Red.ConvertHexToColor());
                            }

                            lblResponse.SetHidden(false);
                        }
                        break;

                    default:
                        lblResponse.SetHidden(true);
                        break;
                }

            });
        }

        #endregion

        #region Methods

        protected void NavigateToComments()
        {
            ExecuteMethod(nameof(NavigateToComments), () =>
            {


                // Requires _fragment to be set, which holds only when the cell was bound with an
                // OccasionsFragment owner; the faction comes from that fragment's view model.
                var routeInfo = OccasionRemarksActivity.CreateRoute(_fragment.ViewModel.Faction, Data);
                _fragment.StartActivity<OccasionRemarksActivity, OccasionRemarksActivity.RouteInfo>(routeInfo);
            });

        }

        protected void NavigateToAttendees()
        {

            ExecuteMethod(nameof(NavigateToAttendees), () =>
            {

                // Passes null for the middle route argument and the bound occasion last, then
                // starts DirectoryActivity from the owning fragment.
                var routeInfo = DirectoryActivity.CreateRoute(_fragment.ViewModel.Faction, null, Data);
                _fragment.StartActivity<DirectoryActivity, DirectoryActivity.RouteInfo>( routeInfo);
            });
           


        }

        #endregion
        #region Event handlers

        /// <summary>
        /// Handles the Click event of the detail controls.
        /// </summary>
        private void vwDetail_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwDetail_Click), () =>
            {
                // Search results report the tap through CellSelected; otherwise the fragment
                // handles opening the occasion.
                if (_searchActivity != null)
                {
                    _searchActivity.CellSelected(Data);
                }
                else
                    _fragment.OnEventSelected(Data);


            });


        }

        #endregion
    }
}
