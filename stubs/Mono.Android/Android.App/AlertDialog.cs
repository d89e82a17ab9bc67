// Stand-in for Android's AlertDialog: title, message, a list of items and up to three buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Keeps the dialog's content as plain data and offers its items, then its buttons in positive,
    /// negative, neutral order, as choices for the host to pick.
    /// </summary>
    public class AlertDialog : Dialog
    {
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;
        public const int ButtonNeutral = -3;

        protected internal AlertDialog(Context context) : base(context) { }

        public string Message { get; protected set; }
        internal string[] Items { get; set; }
        internal EventHandler<DialogClickEventArgs> ItemsHandler { get; set; }
        internal readonly List<(int which, string label, EventHandler<DialogClickEventArgs> handler)> Buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();

        public override List<(string label, Action pick)> Choices
        {
            get
            {
                var list = new List<(string, Action)>();
                for (int i = 0; i < (Items?.Length ?? 0); i++)
                {
                    int which = i;
                    list.Add((Items[i], () => { ItemsHandler?.Invoke(this, new DialogClickEventArgs(which)); Dismiss(); }));
                }
                foreach (var b in Buttons.OrderBy(b => -b.which))
                {
                    var button = b;
                    list.Add((button.label, () => { button.handler?.Invoke(this, new DialogClickEventArgs(button.which)); Dismiss(); }));
                }
                return list;
            }
        }

        public override string Describe() => string.Join(" ", new[] { Title, Message }.Where(s => !string.IsNullOrEmpty(s)));

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }
            /// <summary>For builders of a kind of alert dialog (AppCompat's).</summary>
            protected Builder(AlertDialog dialog) { _dialog = dialog; }
            public Builder(Context context, int themeResId) : this(context) { }

            public Context Context => _dialog.Context;
            public Builder SetTitle(string title) { _dialog.SetTitle(title); return this; }
            public Builder SetTitle(int titleId) { _dialog.SetTitle(titleId); return this; }
            public Builder SetMessage(string message) { _dialog.Message = message; return this; }
            public Builder SetMessage(Java.Lang.ICharSequence message) { _dialog.Message = message?.ToString(); return this; }
            public Builder SetCancelable(bool cancelable) { _dialog.SetCancelable(cancelable); return this; }
            public Builder SetView(View view) { _dialog.SetContentView(view); return this; }
            /// <summary>
            /// The icon is ignored, where Android shows it.
            /// </summary>
            public Builder SetIcon(int iconId) => this;
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { _dialog.Items = items; _dialog.ItemsHandler = handler; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(ButtonPositive, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(ButtonNegative, text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(ButtonNeutral, text, handler);
            /// <summary>
            /// Each call adds another listener here, while Android keeps only the last one set.
            /// </summary>
            public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { _dialog.DismissEvent += (s, e) => listener.OnDismiss(_dialog); return this; }

            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Buttons.RemoveAll(b => b.which == which);
                _dialog.Buttons.Add((which, text, handler));
                return this;
            }

            /// <summary>
            /// Returns the same dialog on every call, so later Set calls change a dialog already
            /// created. Android builds a new dialog on each call.
            /// </summary>
            public AlertDialog Create() => _dialog;

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }

}

namespace Android.Content
{
    public interface IDialogInterfaceOnDismissListener : Android.Runtime.IJavaObject
    {
        void OnDismiss(IDialogInterface dialog);
    }
}
