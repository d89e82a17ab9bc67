// Stand-in for Android's DatePickerDialog: while open, AndroidHost's `pick-date Y M D` sets the date.
using System;
using Android.Content;

namespace Android.App
{
    /// <summary>
    /// Has no picker view. PickDate sets the fields, calls the callback with a DateTime whose month
    /// is one higher (month 0 becomes January), then dismisses.
    /// </summary>
    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> _callback;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            _callback = callBack;
            Year = year;
            Month = monthOfYear;
            Day = dayOfMonth;
        }

        public int Year { get; private set; }
        public int Month { get; private set; }
        public int Day { get; private set; }

        /// <summary>The user's pick; month counts from 0, as on Android.</summary>
        public void PickDate(int year, int monthOfYear, int dayOfMonth)
        {
            Year = year; Month = monthOfYear; Day = dayOfMonth;
            _callback?.Invoke(this, new DateSetEventArgs(new DateTime(year, monthOfYear + 1, dayOfMonth)));
            Dismiss();
        }

        public override string Describe() => string.Join(" ", Title, $"date {Year}-{Month + 1:00}-{Day:00}").Trim();

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
            public int Year => Date.Year;
            public int MonthOfYear => Date.Month - 1;
            public int DayOfMonth => Date.Day;
        }
    }
}
