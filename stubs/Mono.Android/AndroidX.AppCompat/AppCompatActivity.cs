// Stand-in for AndroidX AppCompat: AppCompatActivity (an activity with a support action bar) and its AlertDialog.
using System;
using Android.Content;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar { get; } = new ActionBar();
        /// <summary>
        /// The toolbar is ignored, unlike AppCompat, which makes it the action bar.
        /// </summary>
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { }
    }

    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        /// <summary>
        /// These display flags and Hide and Show do nothing in this stub, unlike AppCompat.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetDisplayShowTitleEnabled(bool showTitle) { }
        public void Hide() { }
        public void Show() { }
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        protected internal AlertDialog(Context context) : base(context) { }

        public new class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(new AlertDialog(context)) { }
            /// <summary>
            /// The theme is ignored.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context) { }
            public new Builder SetTitle(string title) { base.SetTitle(title); return this; }
            public new Builder SetTitle(int titleId) { base.SetTitle(titleId); return this; }
            public new Builder SetMessage(string message) { base.SetMessage(message); return this; }
            public new Builder SetMessage(Java.Lang.ICharSequence message) { base.SetMessage(message); return this; }
            public new Builder SetCancelable(bool cancelable) { base.SetCancelable(cancelable); return this; }
            public new Builder SetView(Android.Views.View view) { base.SetView(view); return this; }
            public new Builder SetIcon(int iconId) { base.SetIcon(iconId); return this; }
            public new Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { base.SetItems(items, handler); return this; }
            public new Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { base.SetPositiveButton(text, handler); return this; }
            public new Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { base.SetNegativeButton(text, handler); return this; }
            public new Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { base.SetNeutralButton(text, handler); return this; }
            public new Builder SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { base.SetOnDismissListener(listener); return this; }
            public new AlertDialog Create() => (AlertDialog)base.Create();
            public new AlertDialog Show() => (AlertDialog)base.Show();
        }
    }
}
