// Stand-in for AndroidX's FragmentActivity and DialogFragment: an activity hosting fragments, and a fragment shown as a dialog.
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Activity
    {
        FragmentManager _fragments;

        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => _fragments ??= new FragmentManager(this, null);

        protected override void OnResume()
        {
            base.OnResume();
            SupportFragmentManager.DispatchResume();
        }

        protected override void OnPause()
        {
            SupportFragmentManager.DispatchPause();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            SupportFragmentManager.DispatchDestroy();
            base.OnDestroy();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            SupportFragmentManager.DispatchActivityResult(requestCode, resultCode, data);
        }

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate()) base.OnBackPressed();
        }
    }

    public class DialogFragment : Fragment
    {
        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Dialog Dialog { get; private set; }
        /// <summary>
        /// Only stored here, unlike AndroidX, where setting it also makes the dialog cancelable or
        /// not.
        /// </summary>
        public bool Cancelable { get; set; } = true;

        // A Java library's dialog fragment (a bound class with a Java side) makes its dialog there.
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => Java.Interop.JavaVM.IsManagedOnly(GetType()) ? new Dialog(Activity)
            : (Dialog)Java.Interop.JavaVM.Invoke(Java.Interop.JavaVM.Resolve(Handle), "onCreateDialog", "(Landroid/os/Bundle;)Landroid/app/Dialog;", new object[] { savedInstanceState });

        public void Show(FragmentManager manager, string tag)
        {
            manager.BeginTransaction().Add(0, this, tag).Commit();
            ActivityThread.Current.Post(() =>
            {
                Dialog = OnCreateDialog(null);
                if (View != null) Dialog.SetContentView(View);
                Dialog.DismissEvent += (s, e) => { if (IsAdded) manager.BeginTransaction().Remove(this).Commit(); };
                Dialog.Show();
            });
        }

        public void Dismiss() => Dialog?.Dismiss();
        public void DismissAllowingStateLoss() => Dismiss();
    }
}
