// Stand-in for Android's InputMethodManager: the soft keyboard, which this device does not draw.
namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => true;
        /// <summary>No keyboard is ever up on this device.</summary>
        public bool IsAcceptingText => false;
        public bool ShowSoftInput(View view, ShowFlags flags) => true;
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
    }

    [System.Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    [System.Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }
}
