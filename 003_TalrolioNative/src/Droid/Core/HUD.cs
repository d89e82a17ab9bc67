/*
 * Keeps at most one progress dialog on screen, held in a static field that every call reads and
 * replaces on the main thread. Show closes any dialog already open and opens a new, non-cancelable
 * one with the status. The error and success calls take the same path: they show the status and
 * close it after the timeout, unless another dialog has taken its place by then.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// The heads-up display over the screen: a busy indicator with a status, and an error or
    /// success status that goes away by itself after the given time.
    /// </summary>
    public static class HUD
    {
        static ProgressDialog _current;

        /// <summary>
        /// The dialog cannot be cancelled by the user, so it stays until Dismiss or a later Show
        /// replaces it.
        /// </summary>
        public static void Show(Context context, string status) => OnMainThread(() =>
        {
            _current?.Dismiss();
            _current = new ProgressDialog(context);
            _current.SetMessage(status);
            _current.SetCancelable(false);
            _current.Show();
        });

        public static void ShowErrorWithStatus(Context context, string status, int timeoutMs = 2000) => ShowStatus(context, status, timeoutMs);

        public static void ShowSuccessWithStatus(Context context, string status, int timeoutMs = 2000) => ShowStatus(context, status, timeoutMs);

        public static void ShowToast(Context context, string text) => Toast.MakeText(context, text, ToastLength.Long).Show();

        static void ShowStatus(Context context, string status, int timeoutMs) => OnMainThread(() =>
        {
            // Already on the main thread here, so Show runs inline and _current is the new dialog
            // when it is captured on the next line.
            Show(context, status);
            var shown = _current;
            new Handler(Looper.MainLooper).PostDelayed(() =>
            {
                // Closes only the dialog this call opened: if a Show came in within the timeout,
                // _current is another dialog and is left alone.
                if (_current == shown)
                {
                    Dismiss();
                }
            }, timeoutMs);
        });

        public static void Dismiss() => OnMainThread(() =>
        {
            _current?.Dismiss();
            _current = null;
        });

        static void OnMainThread(System.Action action)
        {
            // Runs at once on the main thread and posts to it from any other thread, so every read
            // and write of _current happens on the main thread.
            if (Looper.MyLooper() == Looper.MainLooper) action();
            else new Handler(Looper.MainLooper).Post(action);
        }
    }
}
