// Stand-in for the Java side of the BetterPickers library: the four picker dialog fragments the bindings create
// (see Picker.cs). Only the members the bindings reach.
using System;
using Java.Interop;

namespace JavaLibraries.BetterPickers
{
    [JavaClass("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog")]
    public class CalendarDatePickerDialog : Picker
    {
        object callBack;
        int year, monthOfYear, dayOfMonth;

        public static CalendarDatePickerDialog newInstance(object callBack, int year, int monthOfYear, int dayOfMonth) =>
            new CalendarDatePickerDialog { callBack = callBack, year = year, monthOfYear = monthOfYear, dayOfMonth = dayOfMonth };

        protected override string Command => "pick-date Y M D";

        protected override string Value => Date(year, monthOfYear, dayOfMonth);

        protected override void Set(int[] values)
        {
            var date = new DateTime(values[0], values[1], values[2]);
            (year, monthOfYear, dayOfMonth) = (date.Year, date.Month - 1, date.Day);
            if (callBack != null)
                JavaVM.Call(callBack, "onDateSet", "(Lcom/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerDialog;III)V", this, year, monthOfYear, dayOfMonth);
        }
    }

    [JavaClass("com/zennovia/betterpickers/datepicker/DatePickerDialogFragment")]
    public class DatePickerDialogFragment : Picker
    {
        int reference;
        int? year, monthOfYear, dayOfMonth;
        Java.Util.Vector handlers;

        /// <summary>
        /// themeResId is dropped, so the dialog takes no theme; the real fragment styles itself
        /// with it.
        /// </summary>
        public static DatePickerDialogFragment newInstance(int reference, int themeResId, Java.Lang.Integer monthOfYear, Java.Lang.Integer dayOfMonth, Java.Lang.Integer year) =>
            new DatePickerDialogFragment { reference = reference, year = year?.IntValue(), monthOfYear = monthOfYear?.IntValue(), dayOfMonth = dayOfMonth?.IntValue() };

        public void setDatePickerDialogHandlers(Java.Util.Vector handlers) => this.handlers = handlers;

        protected override string Command => "pick-date Y M D";

        protected override string Value => Date(year, monthOfYear, dayOfMonth);

        protected override void Set(int[] values)
        {
            var date = new DateTime(values[0], values[1], values[2]);
            (year, monthOfYear, dayOfMonth) = (date.Year, date.Month - 1, date.Day);
            Notify(handlers, "onDialogDateSet", "(IIII)V", reference, year, monthOfYear, dayOfMonth);
        }
    }

    [JavaClass("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment")]
    public class ExpirationPickerDialogFragment : Picker
    {
        int reference;
        int? year, monthOfYear;
        Java.Util.Vector handlers;

        /// <summary>
        /// themeResId and minimumYear are dropped, so a pick is not held to years from minimumYear
        /// on, as the real picker holds it.
        /// </summary>
        public static ExpirationPickerDialogFragment newInstance(int reference, int themeResId, Java.Lang.Integer monthOfYear, Java.Lang.Integer year, Java.Lang.Integer minimumYear) =>
            new ExpirationPickerDialogFragment { reference = reference, year = year?.IntValue(), monthOfYear = monthOfYear?.IntValue() };

        public void setExpirationPickerDialogHandlers(Java.Util.Vector handlers) => this.handlers = handlers;

        protected override string Command => "pick-expiry Y M";

        protected override string Value => Date(year, monthOfYear, null);

        protected override void Set(int[] values)
        {
            var month = new DateTime(values[0], values[1], 1);
            (year, monthOfYear) = (month.Year, month.Month - 1);
            Notify(handlers, "onDialogExpirationSet", "(III)V", reference, year, monthOfYear);
        }
    }

    [JavaClass("com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog")]
    public class RadialTimePickerDialog : Picker
    {
        object callback;
        int hourOfDay, minute;

        /// <summary>
        /// is24HourMode is dropped; the real dialog shows a 12- or 24-hour clock by it, while Value
        /// here always prints 24-hour time.
        /// </summary>
        public static RadialTimePickerDialog newInstance(object callback, int hourOfDay, int minute, bool is24HourMode) =>
            new RadialTimePickerDialog { callback = callback, hourOfDay = hourOfDay, minute = minute };

        public void setOnTimeSetListener(object callback) => this.callback = callback;

        protected override string Command => "pick-time H M";

        protected override string Value => $"{hourOfDay:D2}:{minute:D2}";

        protected override void Set(int[] values)
        {
            var time = new DateTime(1, 1, 1, values[0], values[1], 0);
            (hourOfDay, minute) = (time.Hour, time.Minute);
            if (callback != null)
                JavaVM.Call(callback, "onTimeSet", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog;II)V", this, hourOfDay, minute);
        }
    }
}
