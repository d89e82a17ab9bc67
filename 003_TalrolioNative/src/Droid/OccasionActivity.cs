/*
 * Shows one occasion as a list of typed cells and handles the screens it hands off to. OnCreate
 * reads the faction and occasion from the route, builds the view model and starts it.
 * RenderOccasion rebuilds the list from ViewModel.Data. Replies from the response screen and from
 * the calendar app return through OnActivityResult and are told apart by two request codes. A
 * granted calendar permission re-runs the calendar action. The two event-id fields carry state
 * from DownloadToCalendar to HandleEventCreationResult, so the latter depends on values the former
 * recorded before it launched the calendar.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// One event: its time, place and sections, the member's answer, and the actions to answer
    /// (attend or tentative opens the response screen; decline answers at once); an answered
    /// event's action adds it to the device calendar, as an assignment's download does.
    /// </summary>
    [Activity(Label = TalrolioApplication.APP_LABEL, Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OccasionActivity : BaseActivity, IOccasionDetailView
    {
        public OccasionActivity() : base(nameof(OccasionActivity))
        {
        }

        /// <summary>
        /// Carries the group and the occasion into the screen. OnCreate uses both, and Faction is
        /// used again when routing to the response screen.
        /// </summary>
        public class RouteInfo
        {
            public FactionPublic Faction { get; set; }
            public Occasion Occasion { get; set; }
        }

        public static RouteInfo CreateRoute(FactionPublic faction, Occasion occasion)
        {
            return new RouteInfo
            {
                Faction = faction,
                Occasion = occasion
            };
        }

        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        /// <summary>
        /// Lets OnActivityResult tell the response screen from the calendar app. REQUEST_CALENDAR
        /// also tags the permission request.
        /// </summary>
        const int REQUEST_RESPONSE = 85;
        const int REQUEST_CALENDAR = 86;

        /// <summary>
        /// Value of GetNewEventId taken just before the calendar app opens. If it has risen by
        /// exactly one afterwards, this old value is taken as the id of the added event.
        /// </summary>
        long _recentMaxEventID;
        /// <summary>
        /// Id of an existing calendar event carrying the occasion's UID, looked up before launch. A
        /// value above zero means the calendar was opened to edit that event.
        /// </summary>
        long _recentEditEventID;

        public RouteInfo Route { get; set; }
        public OccasionDetailViewModel ViewModel { get; set; }
        public CoreArrayAdapter<OccasionUIModel> ListAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                Route = this.GetRoute<RouteInfo>();
                ViewModel = new OccasionDetailViewModel(this, Route.Faction, Route.Occasion);

                SetContentView(Resource.Layout.activity_occasion);

                lblTitle.Text = ViewModel.Text_Title;
                // The back button closes with the same slide animations that OnBackPressed uses.
                btnBack.Click += (sender, e) => this.FinishWithAnimation(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);

                ViewModel.Start();
            });
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.OverridePendingTransitionDefault(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        public void RenderOccasion()
        {
            ExecuteMethodOnMainThread(nameof(RenderOccasion), () =>
            {
                lblTitle.Text = ViewModel.Text_Title;
                // The first render creates the adapter with per-row cell factories. Later renders
                // swap the data into the same adapter and notify it.
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<OccasionUIModel>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>Attending or tentative takes the member to the response screen (items, guests, note); a sent answer shows on return.</summary>
        public void NavigateToResponse(Occasion occasion)
        {
            ExecuteMethod(nameof(NavigateToResponse), () =>
            {
                var route = OccasionResponseActivity.CreateRoute(Route.Faction, occasion);
                // Opens the response screen with slide-up and hold animations and expects its
                // answer under REQUEST_RESPONSE.
                this.StartActivityForResult<OccasionResponseActivity, OccasionResponseActivity.RouteInfo>(route, REQUEST_RESPONSE, true, Resource.Animation.slide_up, Resource.Animation.hold);
            });
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            ExecuteMethod(nameof(OnActivityResult), () =>
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // Only an OK result from the response screen reloads the occasion. Any other
                // result leaves it as shown.
                if (requestCode == REQUEST_RESPONSE && resultCode == Result.Ok)
                {
                    ViewModel.ReloadOccasion();
                }
                else if (requestCode == REQUEST_CALENDAR)
                {
                    // Any result from the calendar, including a cancel, is handled here, because
                    // HandleEventCreationResult inspects the calendar itself.
                    HandleEventCreationResult();
                }
            });
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            ExecuteMethod(nameof(OnRequestPermissionsResult), () =>
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                // The calendar action is retried only if the first requested permission was
                // granted. A denial or an empty result leaves the screen as it is.
                if (requestCode == REQUEST_CALENDAR && grantResults != null && grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    ExecuteMethodOnMainThread(nameof(OnRequestPermissionsResult), DownloadToCalendar);
                }
            });
        }

        /// <summary>
        /// The action row: a Link occasion opens its link; another opens the calendar app to add
        /// the event, or to edit the one added before (found by the event's UID).
        /// </summary>
        public void DownloadToCalendar()
        {
            ExecuteMethod(nameof(DownloadToCalendar), () =>
            {
                var occasion = ViewModel.Occasion;
                // Link occasions skip the calendar and its permissions altogether.
                if (occasion.kind == OccasionKind.Link)
                {
                    Container.ViewPlatform.OpenUrlOrDeepLink(occasion.ui_download);
                    return;
                }
                // Both read and write access are needed. If either is missing, both are requested
                // and this call ends; OnRequestPermissionsResult resumes it.
                if (CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadCalendar) != Permission.Granted ||
                    CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteCalendar) != Permission.Granted)
                {
                    RequestPermissions(new[] { Android.Manifest.Permission.ReadCalendar, Android.Manifest.Permission.WriteCalendar }, REQUEST_CALENDAR);
                    return;
                }
                // Both ids are captured before launch so that HandleEventCreationResult can
                // compare them with the calendar afterwards.
                _recentMaxEventID = CalendarUtil.GetNewEventId(ContentResolver);
                _recentEditEventID = CalendarUtil.GetByUID(ContentResolver, occasion.GetUID());
                // An event that already has this UID opens for editing at its own URI. Otherwise a
                // new event is inserted.
                var intent = new Intent(_recentEditEventID > 0 ? Intent.ActionEdit : Intent.ActionInsert);
                intent.SetData(_recentEditEventID > 0 ? ContentUris.WithAppendedId(CalendarContract.Events.ContentUri, _recentEditEventID) : CalendarContract.Events.ContentUri);
                // The UTC times are converted to local time before they are turned into calendar
                // milliseconds.
                intent.PutExtra(CalendarContract.ExtraEventBeginTime, CalendarUtil.GetCalendarMilliseconds(occasion.start_utc.ToLocalTime()));
                intent.PutExtra(CalendarContract.ExtraEventEndTime, CalendarUtil.GetCalendarMilliseconds(occasion.end_utc.ToLocalTime()));
                intent.PutExtra(CalendarContract.ExtraEventAllDay, occasion.allday);
                intent.PutExtra(CalendarContract.Events.InterfaceConsts.Title, occasion.title);
                intent.PutExtra(CalendarContract.Events.InterfaceConsts.Description, occasion.description);
                intent.PutExtra(CalendarContract.Events.InterfaceConsts.EventLocation, occasion.location);
                intent.PutExtra(CalendarContract.Events.InterfaceConsts.Availability, (int)EventsAvailability.Busy);
                StartActivityForResult(intent, REQUEST_CALENDAR);
            });
        }

        /// <summary>
        /// After the calendar app returns: the event it added (the id recorded before launch when
        /// one event was added, else the one matching the occasion's times, title and text) or
        /// the one edited is marked on the server and given the occasion's UID.
        /// </summary>
        protected void HandleEventCreationResult()
        {
            ExecuteMethodAsync(nameof(HandleEventCreationResult), async () =>
            {
                var occasion = ViewModel.Occasion;
                // Starts from the edited event's id, which stays in use if no new event is
                // identified.
                var recentEditID = _recentEditEventID;
                var newMaxEventID = CalendarUtil.GetNewEventId(ContentResolver);
                // For example, 120 before launch and 121 after means one event was added, and its
                // id is taken as 120.
                if (_recentMaxEventID + 1 == newMaxEventID)
                {
                    recentEditID = _recentMaxEventID;
                }
                else if (_recentMaxEventID != newMaxEventID)
                {
                    // Any other change means the count alone cannot single out the event, so it is
                    // searched for by the occasion's times, title and description. If there is no
                    // match, the edit id is kept.
                    var deduced = CalendarUtil.DeduceCreatedEvent(ContentResolver,
                        CalendarUtil.GetCalendarMilliseconds(occasion.start_utc.ToLocalTime()),
                        CalendarUtil.GetCalendarMilliseconds(occasion.end_utc.ToLocalTime()),
                        occasion.title, occasion.description);
                    if (deduced != null)
                    {
                        recentEditID = deduced.id;
                    }
                }

                // Zero or less means no added or edited event was identified, so nothing is
                // marked.
                if (recentEditID > 0)
                {
                    HUD.Show(this, ViewModel.Text_General_Loading);
                    // The calendar event id is sent to the server as a string.
                    await ViewModel.MarkDownloaded(recentEditID.ToString());
                    HUD.Dismiss();

                    var found = CalendarUtil.GetEventInfo(ContentResolver, recentEditID);
                    // The UID is written only when the event has none. It lets a later
                    // DownloadToCalendar find the event through GetByUID and open it for editing.
                    if (found != null && string.IsNullOrEmpty(found.uid))
                    {
                        CalendarUtil.SetEventUId(ContentResolver, recentEditID, occasion.GetUID());
                    }
                }
            });
        }

        CoreCell<OccasionUIModel> CellCreate(int position, View convertView, ViewGroup parent)
        {
            // Cells are created from the type chosen by CellGetType, so each type returned there
            // needs a public parameterless constructor.
            return ExecuteFunction(nameof(CellCreate), () => (CoreCell<OccasionUIModel>)Activator.CreateInstance(CellGetType(position)));
        }

        Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () =>
            {
                var item = ViewModel.Data[position];
                // Info, Action and Header tokens map to fixed cells. A Section picks its cell by
                // kind. A null Section, an unknown kind or an unknown token falls back to the text
                // detail cell.
                switch (item.token)
                {
                    case OccasionUIToken.Info:
                        return typeof(CellOccasionDetailInfo);
                    case OccasionUIToken.Action:
                        return typeof(CellOccasionDetailAction);
                    case OccasionUIToken.Header:
                        return typeof(CellOccasionSectionHeader);
                    case OccasionUIToken.Section:
                        switch (item.Section?.kind)
                        {
                            case OccasionSectionKind.bullet_text:
                            case OccasionSectionKind.bullet_number:
                                return typeof(CellOccasionSectionTextBullet);
                            case OccasionSectionKind.image:
                            // Images and videos share the image cell.
                            case OccasionSectionKind.video:
                                return typeof(CellOccasionSectionImage);
                            case OccasionSectionKind.button:
                                return typeof(CellOccasionSectionButton);
                            case OccasionSectionKind.header:
                                return typeof(CellOccasionSectionHeader);
                            default:
                                return typeof(CellOccasionSectionTextDetail);
                        }
                    default:
                        return typeof(CellOccasionSectionTextDetail);
                }
            });
        }
    }
}
