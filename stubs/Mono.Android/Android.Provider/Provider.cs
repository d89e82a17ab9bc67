// Stand-in for Android's content providers the app reaches (the calendar, the media store): their contracts' names; the
// calendar's events are kept by Calendar.cs, the media store keeps nothing.
using Android.Content;

namespace Android.Provider
{
    public enum ThumbnailKind { MiniKind = 1, FullScreenKind = 2, MicroKind = 3 }

    public enum EventsAvailability { Busy = 0, Free = 1, Tentative = 2 }

    public static class CalendarContract
    {
        public const string ExtraEventBeginTime = "beginTime";
        public const string ExtraEventEndTime = "endTime";
        public const string ExtraEventAllDay = "allDay";

        public static class Events
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/events");

            public static class InterfaceConsts
            {
                public const string Id = "_id";
                public const string Title = "title";
                public const string Description = "description";
                public const string Dtstart = "dtstart";
                public const string Dtend = "dtend";
                public const string AllDay = "allDay";
                public const string EventLocation = "eventLocation";
                public const string Availability = "availability";
                public const string CalendarId = "calendar_id";
                public const string EventTimezone = "eventTimezone";
                public const string Uid2445 = "uid2445";
                public const string SyncData1 = "sync_data1";
            }
        }
    }

    public static class MediaStore
    {
        public const string ExtraOutput = "output";

        public static class Images
        {
            public static class Media
            {
                /// <summary>
                /// Stores nothing and always gives null here, which Android returns only when the
                /// image could not be saved.
                /// </summary>
                public static string InsertImage(ContentResolver cr, Android.Graphics.Bitmap source, string title, string description) => null;
                public static string InsertImage(ContentResolver cr, string imagePath, string name, string description) => null;
            }
        }
    }
}
