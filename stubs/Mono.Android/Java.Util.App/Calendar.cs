// Stand-in for java.util.Calendar and TimeZone as the app's calendar code uses them: a date set field by field,
// read back as milliseconds since 1970.
using System;

namespace Java.Util
{
    public enum CalendarField { Year = 1, Month = 2, DayOfMonth = 5, HourOfDay = 11, Minute = 12, Second = 13, Millisecond = 14 }

    public class TimeZone : Java.Lang.Object
    {
        TimeZone(TimeZoneInfo info) { Info = info; }
        public TimeZoneInfo Info { get; }
        public string ID => Info.Id;
        public static TimeZone Default => new TimeZone(TimeZoneInfo.Local);
        /// <summary>
        /// An unknown id throws TimeZoneNotFoundException here, while Java's getTimeZone falls back
        /// to GMT.
        /// </summary>
        public static TimeZone GetTimeZone(string id) => new TimeZone(TimeZoneInfo.FindSystemTimeZoneById(id));
    }

    public class Calendar : Java.Lang.Object
    {
        readonly TimeZone _zone;
        int _year = 1970, _month, _day = 1, _hour, _minute, _second, _millisecond;

        Calendar(TimeZone zone) { _zone = zone; }

        public static Calendar GetInstance(TimeZone zone)
        {
            var c = new Calendar(zone);
            var now = TimeZoneInfo.ConvertTime(DateTime.UtcNow, zone.Info);
            c._year = now.Year; c._month = now.Month - 1; c._day = now.Day; c._hour = now.Hour; c._minute = now.Minute; c._second = now.Second; c._millisecond = now.Millisecond;
            return c;
        }

        /// <summary>Sets one field; months count from 0. Out-of-range values roll over, as a lenient calendar does.</summary>
        public void Set(CalendarField field, int value)
        {
            switch (field)
            {
                case CalendarField.Year: _year = value; break;
                case CalendarField.Month: _month = value; break;
                case CalendarField.DayOfMonth: _day = value; break;
                case CalendarField.HourOfDay: _hour = value; break;
                case CalendarField.Minute: _minute = value; break;
                case CalendarField.Second: _second = value; break;
                case CalendarField.Millisecond: _millisecond = value; break;
            }
        }

        /// <summary>
        /// This is read-only here, while Java's Calendar also sets the time through it.
        /// </summary>
        public long TimeInMillis
        {
            get
            {
                var local = new DateTime(_year, 1, 1).AddMonths(_month).AddDays(_day - 1).AddHours(_hour).AddMinutes(_minute).AddSeconds(_second).AddMilliseconds(_millisecond);
                // A local time that falls in a daylight-saving gap throws ArgumentException here,
                // while Java's lenient Calendar resolves it instead.
                var utc = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(local, DateTimeKind.Unspecified), _zone.Info);
                return (long)(utc - DateTime.UnixEpoch).TotalMilliseconds;
            }
        }
    }
}
