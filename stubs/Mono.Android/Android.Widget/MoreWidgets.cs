// Stand-in for Android's other widgets the app uses: Spinner (a drop-down; `item ID N` picks row N), progress bars,
// check boxes and switches, list popups, video view and media controller.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Spinner here extends AbsListView, whereas on Android it extends AbsSpinner, so list members
    /// such as Rows and ChoiceMode exist on it only in this stub.
    /// </summary>
    public class Spinner : AbsListView
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int SelectedItemPosition { get; private set; }
        public Java.Lang.Object SelectedItem => Adapter?.GetItem(SelectedItemPosition);

        public void SetSelection(int position, bool animate) => Select(position);
        public new void SetSelection(int position) => Select(position);

        void Select(int position)
        {
            SelectedItemPosition = position;
            // ItemSelected fires on every selection, even of the current row, and the id passed is
            // the position, not the adapter's item id as on Android.
            OnItemSelected(position < Rows.Count ? Rows[position] : null, position, position);
        }

        /// <summary>Picking a row of the drop-down selects it.</summary>
        public override bool ClickRow(int position)
        {
            if (position < 0 || position >= (Adapter?.Count ?? 0)) return false;
            Select(position);
            return true;
        }

        public override string Describe() => "selected " + SelectedItemPosition;
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Progress is not clamped to the range 0 to Max here, as Android does.
        /// </summary>
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
        public void SetProgress(int progress, bool animate) => Progress = progress;
    }

    public abstract class CompoundButton : Button
    {
        bool _checked;
        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public void Toggle() => Checked = !Checked;

        public override bool PerformClick()
        {
            if (!Enabled) return false;
            Toggle();
            base.PerformClick();
            return true;
        }

        public override string Describe() => (Checked ? "[x] " : "[ ] ") + base.Describe();

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>
    /// RadioButton inherits Toggle, so a tap on a checked one unchecks it, while Android's
    /// RadioButton stays checked.
    /// </summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Space : View
    {
        public Space(Context context) : base(context) { }
        public Space(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ListPopupWindow : Java.Lang.Object
    {
        public ListPopupWindow(Context context) { Context = context; }
        public Context Context { get; }
        public View AnchorView { get; set; }
        public IListAdapter Adapter { get; private set; }
        public bool IsShowing { get; private set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Modal { get; set; }
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
        public void SetAdapter(IListAdapter adapter) => Adapter = adapter;

        public void Show()
        {
            IsShowing = true;
            var items = new System.Collections.Generic.List<(string, Action)>();
            for (int i = 0; i < (Adapter?.Count ?? 0); i++)
            {
                int position = i;
                items.Add((Adapter.GetItem(i)?.ToString(), () => ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, null, position, position))));
            }
            new Android.App.MenuDialog(Context, items).Show();
        }

        /// <summary>
        /// Dismiss only clears IsShowing and does not close the dialog that Show opened, unlike
        /// Android, which closes the popup.
        /// </summary>
        public void Dismiss() => IsShowing = false;
    }

    public interface IMediaPlayerControl : Android.Runtime.IJavaObject { }

    public class MediaController : FrameLayout
    {
        public MediaController(Context context) : base(context) { }
        public void SetAnchorView(View view) { }
        public void SetMediaPlayer(IMediaPlayerControl player) => Player = player;
        public IMediaPlayerControl Player { get; private set; }
        public void Hide() => Visibility = ViewStates.Gone;
    }

    public class VideoView : View, IMediaPlayerControl
    {
        public VideoView(Context context) : base(context) { }
        public VideoView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string VideoPath { get; private set; }
        public bool IsPlaying { get; private set; }
        public void SetVideoPath(string path) => VideoPath = path;
        public void SetVideoURI(Android.Net.Uri uri) => VideoPath = uri?.ToString();
        public void SetMediaController(MediaController controller) { }
        public void Start() => IsPlaying = true;
        public void Pause() => IsPlaying = false;
        public void StopPlayback() => IsPlaying = false;
        public void SeekTo(int msec) { }
    }
}

namespace Android.Widget
{
    /// <summary>A view shown over the screen: while it is showing, its content view is a dialog of the parent's activity.</summary>
    public class PopupWindow : Java.Lang.Object
    {
        public PopupWindow(Android.Views.View contentView, int width, int height) { ContentView = contentView; Width = width; Height = height; }
        public Android.Views.View ContentView { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsShowing => _window?.IsShowing == true;
        public bool Focusable { get; set; }
        public bool OutsideTouchable { get; set; }
        public event EventHandler DismissEvent;
        Android.App.Dialog _window;

        public void ShowAtLocation(Android.Views.View parent, Android.Views.GravityFlags gravity, int x, int y)
        {
            _window = new Android.App.Dialog(parent.Context);
            _window.SetTitle("popup");
            _window.SetContentView(ContentView);
            _window.DismissEvent += (s, e) => DismissEvent?.Invoke(this, e);
            _window.Show();
        }

        public void Dismiss() => _window?.Dismiss();
    }
}
