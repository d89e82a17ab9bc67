// Stand-in for Android's DialogInterface: what a dialog's listeners are handed (android.content, as on Android).
namespace Android.Content
{
    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Dismiss();
        void Cancel();
    }
}
