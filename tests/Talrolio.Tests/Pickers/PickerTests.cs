/*
 * Shows BetterPickers dialogs over a bare activity on AndroidHost and checks that the host's pick
 * commands reach their listeners. Each test gets its own Device started from this assembly, so
 * HostActivity is the launched screen, and the Device is disposed afterwards. Show creates and
 * shows a dialog on the activity thread. Handlers records the date and expiration callbacks, while
 * the radial time tests use an event handler or a subclass that listens to itself.
 */
using System;
using Android.App;
using AndroidX.Fragment.App;
using AndroidHost;
using BetterPickers.DatePickers;
using BetterPickers.ExpirationPickers;
using BetterPickers.RadialTimePickers;
using Xunit;

namespace Talrolio.Tests.Pickers
{
    // The BetterPickers bindings' public calls that the app does not make, shown on AndroidHost over a bare fragment
    // activity; the host's pick commands reach the listeners. (ProfileDateTests goes through the app.)
    [Collection("AndroidHost")]
    public class PickerTests : IDisposable
    {
        /// <summary>
        /// Marked as the launcher so the Device built from this assembly starts it; it has no
        /// content, only a fragment manager for the dialogs.
        /// </summary>
        [Activity(MainLauncher = true)]
        public class HostActivity : FragmentActivity
        {
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own device, and Dispose
        /// tears it down.
        /// </summary>
        readonly Device device = new Device(typeof(HostActivity).Assembly);

        public void Dispose() => device.Dispose();

        /// <summary>
        /// Creating and showing both run inside ActivityThread.Current.Invoke, using the top
        /// activity's support fragment manager under the tag picker. The created dialog is returned
        /// to the test.
        /// </summary>
        static T Show<T>(Func<T> create) where T : DialogFragment => ActivityThread.Current.Invoke(() => {
            var picker = create();
            picker.Show(((FragmentActivity) ActivityThread.Current.Top).SupportFragmentManager, "picker");
            return picker;
        });

        /// <summary>
        /// Derives from Java.Lang.Object so it can sit in a Java Vector as a handler. Each field
        /// keeps only the last callback's values and stays null until a callback arrives.
        /// </summary>
        class Handlers : Java.Lang.Object, DatePickerDialogFragment.IDatePickerDialogHandler, ExpirationPickerDialogFragment.IExpirationPickerDialogHandler
        {
            public (int, int, int, int)? Date;
            public (int, int, int)? Expiration;

            public void OnDialogDateSet(int reference, int year, int monthOfYear, int dayOfMonth) => Date = (reference, year, monthOfYear, dayOfMonth);
            public void OnDialogExpirationSet(int reference, int year, int monthOfYear) => Expiration = (reference, year, monthOfYear);
        }

        /// <summary>
        /// Wraps the one handler in a Java Vector, the type that the set-handlers calls take.
        /// </summary>
        static Java.Util.Vector Vector(Java.Lang.Object handler)
        {
            var vector = new Java.Util.Vector();
            vector.Add(handler);
            return vector;
        }

        [Fact]
        public void DatePickerFragmentHandsTheDateToItsHandlersWithItsReference()
        {
            var handlers = new Handlers();
            Show(() => {
                // Reference 7, with month 0 and day 9 passed as boxed Java integers; the dialog
                // shows the zero-based month 0 as 01.
                var picker = DatePickerDialogFragment.NewInstance(7, 0, new Java.Lang.Integer(0), new Java.Lang.Integer(9), new Java.Lang.Integer(2023));
                picker.SetDatePickerDialogHandlers(Vector(handlers));
                return picker;
            });
            Assert.Contains("dialog: DatePickerDialogFragment 2023-01-09", device.Run("show"));

            // The pick command prints nothing. Month 3 given to it reaches the handler as
            // monthOfYear 2, together with the reference 7.
            Assert.Equal("", device.Run("pick-date 2024 3 1"));

            Assert.Equal((7, 2024, 2, 1), handlers.Date);
        }

        [Fact]
        public void ExpirationPickerWithNoInitialValueHandsTheExpiryToItsHandlers()
        {
            var handlers = new Handlers();
            Show(() => {
                // Null year, month and day give no initial value, which the dialog shows as
                // (none).
                var picker = ExpirationPickerDialogFragment.NewInstance(3, 0, null, null, null);
                picker.SetExpirationPickerDialogHandlers(Vector(handlers));
                return picker;
            });
            Assert.Contains("dialog: ExpirationPickerDialogFragment (none) (pick-expiry Y M)", device.Run("show"));

            device.Run("pick-expiry 2027 3");

            // As with dates, month 3 in the command arrives as 2.
            Assert.Equal((3, 2027, 2), handlers.Expiration);
        }

        [Fact]
        public void RadialTimePickerRaisesTimeSetUntilItsLastHandlerIsRemoved()
        {
            var times = new System.Collections.Generic.List<(int, int)>();
            // Collects each raised TimeSet as an hour and a minute, in order.
            EventHandler<RadialTimePickerDialog.TimeSetEventArgs> handler = (sender, e) => times.Add((e.P1, e.P2));
            var dialog = Show(() => {
                var picker = RadialTimePickerDialog.NewInstance(null, 9, 30, true);
                picker.TimeSet += handler;
                return picker;
            });
            Assert.Contains("dialog: RadialTimePickerDialog 09:30 (pick-time H M)", device.Run("show"));
            device.Run("pick-time 18 45");

            // The handler is removed on the activity thread, and return 0 supplies the result
            // Invoke needs. The same dialog is then shown again, and a second pick must print
            // nothing and add no time.
            ActivityThread.Current.Invoke(() => { dialog.TimeSet -= handler; return 0; });
            Show(() => dialog);
            Assert.Equal("", device.Run("pick-time 7 5"));

            // Only the pick made while the handler was attached is recorded.
            Assert.Equal(new[] { (18, 45) }, times);
        }

        /// <summary>
        /// A managed subclass that is also its own time-set listener; Picked stays null until the
        /// host's pick reaches it.
        /// </summary>
        class AlarmPicker : RadialTimePickerDialog, RadialTimePickerDialog.IOnTimeSetListener
        {
            public (RadialTimePickerDialog, int, int)? Picked;

            public void OnTimeSet(RadialTimePickerDialog dialog, int hourOfDay, int minute) => Picked = (dialog, hourOfDay, minute);
        }

        [Fact]
        public void ManagedSubclassOfAPickerGetsItsOwnJavaObjectAndItsPick()
        {
            var picker = Show(() => {
                var alarm = new AlarmPicker();
                alarm.SetOnTimeSetListener(alarm);
                return alarm;
            });
            // Created without a time, the dialog shows 00:00.
            Assert.Contains("dialog: RadialTimePickerDialog 00:00", device.Run("show"));

            device.Run("pick-time 6 15");

            // The dialog passed back is the same managed instance the test created, so its Java
            // object maps back to it.
            Assert.Equal((picker, 6, 15), picker.Picked);
        }
    }
}
