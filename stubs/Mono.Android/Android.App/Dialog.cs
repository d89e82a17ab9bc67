// Stand-in for Android's Dialog: a window over the current screen; open dialogs are listed by AndroidHost's `show`,
// and `menu N` picks its choice N.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Draws nothing. Show and Dismiss only add it to and remove it from ActivityThread's Dialogs,
    /// and Dismiss records its Describe text in ClosedDialogs.
    /// </summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; }
        public Dialog(Context context, int themeResId) : this(context) { }

        public Context Context { get; }
        public bool IsShowing { get; private set; }
        public string Title { get; private set; }
        public View ContentView { get; private set; }
        public bool Cancelable { get; private set; } = true;
        /// <summary>
        /// This is always null here, where Android gives the dialog's window.
        /// </summary>
        public Window Window => null;
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;

        /// <summary>The choices `menu N` picks from: (label, action).</summary>
        public virtual List<(string label, Action pick)> Choices { get; } = new List<(string, Action)>();

        public void SetTitle(string title) => Title = title;
        public void SetTitle(int titleId) => Title = Context.Resources.GetString(titleId);
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetContentView(View view) => ContentView = view;
        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.From(Context).Inflate(layoutResID, null);
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            ActivityThread.Current.Dialogs.Add(this);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            ActivityThread.Current.Dialogs.Remove(this);
            lock (ActivityThread.Current.ClosedDialogs) ActivityThread.Current.ClosedDialogs.Add(Describe());
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        /// <summary>
        /// On Android, Hide keeps the dialog for a later Show and fires no dismiss event. This stub
        /// dismisses it fully.
        /// </summary>
        public void Hide() => Dismiss();

        /// <summary>What AndroidHost prints for this dialog.</summary>
        public virtual string Describe() => Title;
    }

}

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }


}

namespace Android.App
{
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public void SetMessage(string message) => Message = message;
        public bool Indeterminate { get; set; }
        public static ProgressDialog Show(Context context, string title, string message)
        {
            var d = new ProgressDialog(context);
            d.SetTitle(title);
            d.SetMessage(message);
            d.Show();
            return d;
        }
    }
}
