/*
 * Reads and writes Android calendar event rows through a ContentResolver, always against
 * CalendarContract.Events. GetCalendarMilliseconds turns a local DateTime into epoch milliseconds
 * in the device time zone, the same unit as the dtstart and dtend columns the queries compare
 * against. Events can be found by row id, by the uid2445 column, or by a guess from a time window
 * plus title and description text. SetEventUId writes a uid onto a row so that a later GetByUID
 * call can find that row again. Lookups that find nothing return 0 or null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Net;
using Android.Provider;

using Java.Util;

namespace Talrolio.Native.Droid
{
    public static class CalendarUtil
    {
        /// <summary>
        /// Each field of the DateTime is copied into a Java Calendar in the default zone, so the
        /// DateTime's Kind is ignored and its values are read as local wall-clock time. Seconds and
        /// milliseconds are forced to zero, so 10:30:45 gives the same result as 10:30:00 on that
        /// day.
        /// </summary>
        public static long GetCalendarMilliseconds(this System.DateTime localDateTime)
        {
            Java.Util.Calendar calendar = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default);

            calendar.Set(Java.Util.CalendarField.DayOfMonth, localDateTime.Day);
            calendar.Set(Java.Util.CalendarField.HourOfDay, localDateTime.Hour);
            calendar.Set(Java.Util.CalendarField.Minute, localDateTime.Minute);
            // Java months run from 0 to 11, so the .NET month (1 to 12) is shifted down by one;
            // December, month 12, is stored as 11.
            calendar.Set(Java.Util.CalendarField.Month, localDateTime.Month - 1);
            calendar.Set(Java.Util.CalendarField.Year, localDateTime.Year);
            calendar.Set(Java.Util.CalendarField.Second, 0);
            calendar.Set(Java.Util.CalendarField.Millisecond, 0); 

            return calendar.TimeInMillis;
        }

        /// <summary>
        /// Reads the largest _id across all events and returns one more; for example, a highest id
        /// of 41 gives 42. Nothing is inserted or reserved here, so the value is only a prediction
        /// of the next id.
        /// </summary>
        public static long GetNewEventId(ContentResolver contentResolver)
        {
            Android.Net.Uri eventsUri = Android.Provider.CalendarContract.Events.ContentUri;

            // The single projection column is an SQL aggregate aliased as max_id, and that alias
            // is the column name read back below. The query yields one row, so the sort order
            // argument has no effect.
            String[] projection = new String[]
            {
                "MAX(_id) as max_id"
            };

            using (Android.Database.ICursor cursor = contentResolver.Query(eventsUri, projection, null, null, "_id"))
            {
                cursor.MoveToFirst();
                long max_id = cursor.GetLong(cursor.GetColumnIndex("max_id"));

                return max_id + 1L;
            }
        }

        /// <summary>
        /// Returns the _id of the event whose uid2445 equals uid. It returns 0 when no row matches
        /// or when the id text does not parse as a long. If several rows share the uid, only the
        /// first row the cursor returns is used.
        /// </summary>
        public static long GetByUID(ContentResolver contentResolver, string uid)
        {
            Android.Net.Uri eventsUri = Android.Provider.CalendarContract.Events.ContentUri;

            String[] projection = new String[]
            {
                "_id",
                "uid2445"
            };

            // The uid is bound to the ? placeholder through the selection arguments rather than
            // being joined into the SQL text.
            string selection = "uid2445 = ? ";

            long newID = 0;

            using (Android.Database.ICursor cursor = contentResolver.Query(eventsUri, projection, selection, new string[] { uid }, null))
            {
                // Move position to first element
                if (cursor.MoveToFirst())
                {
                    string rowID = cursor.GetString(cursor.GetColumnIndex("_id"));
                    long.TryParse(rowID, out newID);
                }
            }

            return newID;
        }

        /// <summary>
        /// Loads one event by row id into a CalenderIdentityInfo and returns null when no row has
        /// that id. dtstart and dtend keep the provider's millisecond values as stored.
        /// </summary>
        public static CalenderIdentityInfo GetEventInfo(ContentResolver contentResolver, long event_id)
        {
            Android.Net.Uri eventsUri = Android.Provider.CalendarContract.Events.ContentUri;

            String[] projection = new String[]
            {
                "_id",
                "uid2445",
                "title",
                "description",
                "dtstart",
                "dtend"
            };

            string selection = "_id = ? ";

            using (Android.Database.ICursor cursor = contentResolver.Query(eventsUri, projection, selection, new string[] { event_id.ToString() }, null))
            {
                // Move position to first element
                if (cursor.MoveToFirst())
                {
                    CalenderIdentityInfo calendarInfo = new CalenderIdentityInfo();
                    calendarInfo.uid = cursor.GetString(cursor.GetColumnIndex("uid2445"));
                    calendarInfo.title = cursor.GetString(cursor.GetColumnIndex("title"));
                    calendarInfo.id = cursor.GetLong(cursor.GetColumnIndex("_id"));
                    calendarInfo.description = cursor.GetString(cursor.GetColumnIndex("description"));
                    calendarInfo.dtstart = cursor.GetLong(cursor.GetColumnIndex("dtstart"));
                    calendarInfo.dtend = cursor.GetLong(cursor.GetColumnIndex("dtend"));

                    return calendarInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Guesses which event matches a time window by reading at most five events that lie inside
        /// it. It then narrows them by a title substring and then by a description substring. Each
        /// filter runs only while more than one candidate remains, and it is dropped if it would
        /// remove every candidate, so filtering never empties the list. Example: three events fall
        /// in the window, two titles contain the given title, and neither description matches, so
        /// the first of those two is returned. The method returns null only when no event falls in
        /// the window.
        /// </summary>
        public static CalenderIdentityInfo DeduceCreatedEvent(ContentResolver contentResolver, long startTimeMS, long endTimeMS, string title, string description)
        {
            Android.Net.Uri eventsUri = Android.Provider.CalendarContract.Events.ContentUri;

            String[] projection = new String[]
            {
                "_id",
                "uid2445",
                "title",
                "description",
                "dtstart",
                "dtend"
            };

            // Both bounds are inclusive, and an event must sit wholly inside the window. An event
            // that starts before startTimeMS or ends after endTimeMS is never a candidate.
            string selection = "((dtstart >= ?) AND (dtend <= ?))";
            string[] selection_args = new string[] { startTimeMS.ToString(), endTimeMS.ToString() };

            List<CalenderIdentityInfo> result = new List<CalenderIdentityInfo>();
            int counter = 0;

            using (Android.Database.ICursor cursor = contentResolver.Query(eventsUri, projection, selection, selection_args, null))
            {
                bool yep = cursor.MoveToFirst();

                // The counter caps the read at five rows; rows after the fifth are never read and
                // cannot be chosen by the filters.
                while (yep && counter < 5)
                {
                    counter++;

                    CalenderIdentityInfo calendarInfo = new CalenderIdentityInfo();
                    calendarInfo.uid = cursor.GetString(cursor.GetColumnIndex("uid2445"));
                    calendarInfo.title = cursor.GetString(cursor.GetColumnIndex("title"));
                    calendarInfo.id = cursor.GetLong(cursor.GetColumnIndex("_id"));
                    calendarInfo.description = cursor.GetString(cursor.GetColumnIndex("description"));
                    calendarInfo.dtstart = cursor.GetLong(cursor.GetColumnIndex("dtstart"));
                    calendarInfo.dtend = cursor.GetLong(cursor.GetColumnIndex("dtend"));

                    result.Add(calendarInfo);

                    yep = cursor.MoveToNext();
                }
            }


            if (result.Count > 1 && !string.IsNullOrEmpty(title))
            {
                // string.Contains here is case-sensitive, and rows with a null or empty title are
                // excluded from the filtered set.
                var filtered = result.Where(x => !string.IsNullOrEmpty(x.title) && x.title.Contains(title)).ToList();

                if (filtered.Count > 0)
                {
                    result = filtered;
                }
            }

            if (result.Count > 1 && !string.IsNullOrEmpty(description))
            {
                var filtered = result.Where(x => !string.IsNullOrEmpty(x.description) && x.description.Contains(description)).ToList();

                if (filtered.Count > 0)
                {
                    result = filtered;
                }
            }

            CalenderIdentityInfo first = result.FirstOrDefault();

            return first;
        }

        /// <summary>
        /// Writes uid into the uid2445 column of the row whose _id is event_id. It returns the
        /// number of rows the provider reports as changed, which is 0 when no row has that id.
        /// </summary>
        public static int SetEventUId(ContentResolver contentResolver, long event_id, string uid)
        {
            Android.Net.Uri eventsUri = Android.Provider.CalendarContract.Events.ContentUri;

            ContentValues contentvalues = new ContentValues();
            contentvalues.Put("uid2445", uid);

            string[] selectionArgs = new[] { event_id.ToString() };
            string selection = "_id = ? ";

            return contentResolver.Update(eventsUri, contentvalues, selection, selectionArgs);
        }
    }

    /// <summary>
    /// Plain holder for the six event columns read above; dtstart and dtend carry the provider's
    /// millisecond values unchanged.
    /// </summary>
    public class CalenderIdentityInfo
    {
        public long id { get; set; }
        public string title { get; set; }
        public string uid { get; set; }
        public string description { get; set; }

        public long dtstart { get; set; }
        public long dtend { get; set; }
    }
}
