using Android.Runtime;

namespace BetterPickers.CalendarDatePickers
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/interface[@name='CalendarDatePickerController']"
	[Register ("com/doomonafireball/betterpickers/calendardatepicker/CalendarDatePickerController")]
	public interface ICalendarDatePickerController : IJavaObject {
	}
}
