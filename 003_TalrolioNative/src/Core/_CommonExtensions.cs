using System;
using System.Collections.Generic;
using System.Globalization;

namespace Talrolio.Native
{
    public static class _CommonExtensions
    {
        /// <summary>Trimmed text; null stays null.</summary>
        public static string TrimSafe(this string text) => text?.Trim();

        /// <summary>The value as text, with a "+" once it goes over the limit ("20+").</summary>
        public static string TruncateIfOver(this long value, int limit) => value > limit ? limit + "+" : value.ToString(CultureInfo.InvariantCulture);

        /// <summary>1234 → "1.2k", 2500000 → "2.5m".</summary>
        public static string ToShortCount(this int value) => ToShortCount((long)value);

        public static string ToShortCount(this long value)
        {
            if (value >= 1000000) return (value / 1000000d).ToString("0.#", CultureInfo.InvariantCulture) + "m";
            if (value >= 1000) return (value / 1000d).ToString("0.#", CultureInfo.InvariantCulture) + "k";
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static bool TryGetValueSafe<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, out TValue value)
        {
            value = default(TValue);
            return dictionary != null && key != null && dictionary.TryGetValue(key, out value);
        }

        public static int ToUnixSeconds(this DateTime utc) => (int)(utc.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        /// <summary>The day falls within the span (both ends' days included).</summary>
        public static bool WithinSpan(this DateTime day, DateTime start, DateTime end) => day.Date >= start.Date && day.Date <= end.Date;

        /// <summary>A timed event is on the day when it starts that day or runs over it.</summary>
        public static bool IsDateOfEvent(this DateTime day, DateTime start, DateTime end) => day.Date == start.Date || (start < day.Date && end > day.Date);

        public static string ToLocalSimpleTimeStamp(this DateTime utc) => Utc(utc).ToLocalTime().ToString("MMM d, yyyy h:mm tt", CultureInfo.InvariantCulture);

        /// <summary>"5m", "3h", "2d"; past a week the date.</summary>
        public static string ToTimeAgoShortUTC(this DateTime utc, bool includeAgo = false, bool dateAfterWeek = false)
        {
            var span = DateTime.UtcNow - Utc(utc);
            string text;
            if (span.TotalMinutes < 1) return "now";
            if (span.TotalHours < 1) text = (int)span.TotalMinutes + "m";
            else if (span.TotalDays < 1) text = (int)span.TotalHours + "h";
            else if (span.TotalDays < 7 || !dateAfterWeek) text = (int)span.TotalDays + "d";
            else return Utc(utc).ToLocalTime().ToString("MMM d", CultureInfo.InvariantCulture);
            return includeAgo ? text + " ago" : text;
        }

        /// <summary>"5 minutes ago", "3 hours ago", "2 days ago".</summary>
        public static string ToTimeAgoLongUTC(this DateTime utc)
        {
            var span = DateTime.UtcNow - Utc(utc);
            if (span.TotalMinutes < 1) return "just now";
            if (span.TotalHours < 1) return Plural((int)span.TotalMinutes, "minute") + " ago";
            if (span.TotalDays < 1) return Plural((int)span.TotalHours, "hour") + " ago";
            return Plural((int)span.TotalDays, "day") + " ago";
        }

        /// <summary>
        /// Time ago within the week, else the date (and the year when not this year); includeTime
        /// adds the time of day to a date, lowerCase starts the text in lower case (mid-sentence).
        /// </summary>
        public static string ToTimeAgoLongSmartUTC(this DateTime utc, bool includeTime = false, bool lowerCase = false)
        {
            var local = Utc(utc).ToLocalTime();
            string text;
            if ((DateTime.UtcNow - Utc(utc)).TotalDays < 7) text = utc.ToTimeAgoLongUTC();
            else text = local.ToString(local.Year == DateTime.Now.Year ? "MMMM d" : "MMMM d, yyyy", CultureInfo.InvariantCulture) + (includeTime ? local.ToString(" 'at' h:mm tt", CultureInfo.InvariantCulture) : string.Empty);
            return lowerCase && text.Length > 0 ? char.ToLowerInvariant(text[0]) + text.Substring(1) : text;
        }

        public static string ToTimeAgoLongSmartUTC(this DateTime? utc) => utc.HasValue ? utc.Value.ToTimeAgoLongSmartUTC() : string.Empty;

        /// <summary>Short time ago, or for a date still ahead the time left ("in 3d").</summary>
        public static string ToTimeAgoShortSmartUTC(this DateTime utc, bool includeAgo)
        {
            var span = Utc(utc) - DateTime.UtcNow;
            if (span.TotalMinutes < 1) return utc.ToTimeAgoShortUTC(includeAgo, true);
            if (span.TotalHours < 1) return "in " + (int)span.TotalMinutes + "m";
            if (span.TotalDays < 1) return "in " + (int)span.TotalHours + "h";
            return "in " + (int)span.TotalDays + "d";
        }

        public static string ToTimeAgoShortSmartUTC(this DateTime? utc, bool includeAgo) => utc.HasValue ? utc.Value.ToTimeAgoShortSmartUTC(includeAgo) : string.Empty;

        /// <summary>The picked day as a UTC date at midnight, so no time zone moves it to another day.</summary>
        public static DateTime ToDateTimeZoneSafe(this DateTime value) => DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);

        /// <summary>Whole years from the birth date to today; 0 without one.</summary>
        public static int CalculateAge(this DateTime? birthdate)
        {
            if (!birthdate.HasValue) return 0;
            var today = DateTime.Today;
            var age = today.Year - birthdate.Value.Year;
            return birthdate.Value.Date > today.AddYears(-age) ? age - 1 : age;
        }

        public static bool IsValidEmail(this string value) => CoreUtility.IsValidEmail(value, out _);

        public static bool IsValidInteger(this string value) => long.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _);

        public static bool IsValidNumber(this string value) => Utility.IsValidNumber(value?.Trim());

        /// <summary>Digits with the usual separators (+, spaces, dashes, dots, brackets), 7 to 15 digits.</summary>
        public static bool IsValidPhoneNumber(this string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            int digits = 0;
            foreach (var c in value.Trim())
            {
                if (char.IsDigit(c)) digits++;
                else if ("+-.() ".IndexOf(c) < 0) return false;
            }
            return digits >= 7 && digits <= 15;
        }

        static readonly Random _random = new Random();

        /// <summary>One item picked at random; default when there is none.</summary>
        public static T GetRandom<T>(this T[] items) => items == null || items.Length == 0 ? default(T) : items[_random.Next(items.Length)];

        static DateTime Utc(DateTime value) => value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value.ToUniversalTime();

        static string Plural(int count, string unit) => count + " " + unit + (count == 1 ? string.Empty : "s");
    }
}
