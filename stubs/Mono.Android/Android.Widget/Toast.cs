// Stand-in for Android's Toast: a short message; AndroidHost's `show` prints the toasts shown since the last `show`.
using Android.Content;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        Toast(string text) { Text = text; }

        public string Text { get; private set; }
        public ToastLength Duration { get; set; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text) { Duration = duration };
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId)) { Duration = duration };
        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration) => new Toast(text?.ToString()) { Duration = duration };

        public void SetText(string text) => Text = text;
        public void SetGravity(Android.Views.GravityFlags gravity, int xOffset, int yOffset) { }

        public void Show()
        {
            var thread = Android.App.ActivityThread.Current;
            lock (thread.Toasts) thread.Toasts.Add(Text);
        }

        /// <summary>
        /// Cancel does nothing here, unlike Android, where it hides a showing toast.
        /// </summary>
        public void Cancel() { }
    }

    public enum ToastLength { Short = 0, Long = 1 }
}
