// Stand-in for the Java side of the BetterPickers library: plain picker dialogs. A picker shows as a dialog of the
// device (AndroidHost's `show` lists it with its value and the command it takes), takes the host's pick
// (`pick-date Y M D`, `pick-time H M`, `pick-expiry Y M`; months 1-12), closes and calls its managed listener with
// the picked values, months counted from zero as in java.util.Calendar. Written from the bindings' callers.
using System;
using System.Linq;
using Android.App;
using Java.Interop;

namespace JavaLibraries.BetterPickers
{
    /// <summary>What the picker dialog fragments share: the dialog they show and the host's pick.</summary>
    public abstract class Picker
    {
        /// <summary>The host command this picker takes, with its arguments.</summary>
        protected abstract string Command { get; }

        /// <summary>The value it shows.</summary>
        protected abstract string Value { get; }

        /// <summary>Takes the picked values (as the host gives them) and hands them to the listeners.</summary>
        protected abstract void Set(int[] values);

        // DialogFragment.onCreateDialog; the fragment part lives in the managed peer (the stand-in of AndroidX).
        public Dialog onCreateDialog(object savedInstanceState) =>
            new PickerDialog(((AndroidX.Fragment.App.Fragment) JavaVM.PeerOf(this)).Activity, this);

        /// <summary>AndroidHost's pick commands: the top dialog must be a picker that takes this command.</summary>
        public static string Pick(string command, string arg)
        {
            var dialog = ActivityThread.Current.Dialogs.LastOrDefault() as PickerDialog ?? throw new InvalidOperationException("no picker is open");
            var usage = dialog.Picker.Command.Split(' ');
            var values = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            if (usage[0] != command || values.Length != usage.Length - 1)
                throw new InvalidOperationException("the open picker takes " + dialog.Picker.Command);
            dialog.Picker.Set(values);
            dialog.Dismiss();
            return null;
        }

        protected static string Date(int? year, int? monthOfYear, int? dayOfMonth) =>
            year == null || monthOfYear == null ? "(none)" : $"{year:D4}-{monthOfYear + 1:D2}" + (dayOfMonth == null ? "" : $"-{dayOfMonth:D2}");

        /// <summary>Calls each handler of a java.util.Vector.</summary>
        protected static void Notify(Java.Util.Vector handlers, string name, string signature, params object[] args)
        {
            for (int i = 0; i < (handlers?.Size() ?? 0); i++)
                JavaVM.Call(JavaVM.ToJava(handlers.Get(i)), name, signature, args);
        }

        sealed class PickerDialog : Dialog
        {
            internal PickerDialog(Android.Content.Context context, Picker picker) : base(context)
            {
                Picker = picker;
            }

            internal Picker Picker { get; }

            public override string Describe() => $"{Picker.GetType().Name} {Picker.Value} ({Picker.Command})";
        }
    }
}
