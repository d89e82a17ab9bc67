// Stand-in for Android's PopupMenu (and AndroidX AppCompat's): a menu of items over an anchor view; while it is
// open AndroidHost's `show` lists its items and `menu N` picks item N.
using System;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class PopupMenu : Java.Lang.Object
    {
        readonly Context _context;
        readonly MenuBuilder _menu = new MenuBuilder();

        public PopupMenu(Context context, View anchor) { _context = context; Anchor = anchor; }
        /// <summary>
        /// The gravity is ignored here, unlike Android, which uses it to align the menu to its
        /// anchor.
        /// </summary>
        public PopupMenu(Context context, View anchor, GravityFlags gravity) : this(context, anchor) { }

        public View Anchor { get; }
        public IMenu Menu => _menu;
        public IMenuInflater MenuInflater => new MenuInflater(_context);
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public event EventHandler<DismissEventArgs> DismissEvent;

        public void Inflate(int menuRes) => new MenuInflater(_context).Inflate(menuRes, _menu);

        public void Show()
        {
            var dialog = new Android.App.MenuDialog(_context, _menu.Items.Where(i => i.IsVisible).Select(i => (i.Title, (Action)(() =>
            {
                MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, i));
            }))));
            dialog.DismissEvent += (s, e) => DismissEvent?.Invoke(this, new DismissEventArgs(this));
            dialog.Show();
        }

        /// <summary>
        /// Dismiss does nothing in this stub, unlike Android, where it closes the menu if it is
        /// open.
        /// </summary>
        public void Dismiss() { }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }

        public class DismissEventArgs : EventArgs
        {
            public DismissEventArgs(PopupMenu menu) { Menu = menu; }
            public PopupMenu Menu { get; }
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class PopupMenu : Android.Widget.PopupMenu
    {
        public PopupMenu(Context context, View anchor) : base(context, anchor) { }
        public PopupMenu(Context context, View anchor, GravityFlags gravity) : base(context, anchor) { }
    }
}

namespace Android.App
{
    /// <summary>A menu while it is open: its item titles are the choices.</summary>
    public class MenuDialog : Dialog
    {
        readonly System.Collections.Generic.List<(string, Action)> _choices;

        public MenuDialog(Context context, System.Collections.Generic.IEnumerable<(string label, Action pick)> items) : base(context)
        {
            _choices = items.Select(i => (i.label, (Action)(() => { Dismiss(); i.pick(); }))).ToList();
        }

        public override System.Collections.Generic.List<(string label, Action pick)> Choices => _choices;

        public override string Describe() => "menu";
    }
}
