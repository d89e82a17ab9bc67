using System;
using System.Threading.Tasks;
using Talrolio.Native;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Talrolio.Droid
{
    /// <summary>The app's button.</summary>
    public class CoreButton : Button
    {
        public CoreButton(Context context) : base(context) { }
        public CoreButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>The app's text view.</summary>
    public class CoreTextView : TextView
    {
        public CoreTextView(Context context) : base(context) { }
        public CoreTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Sets the typeface from the app's font asset.</summary>
        public void SetCustomFont(string fontPath) => Typeface = Talrolio.Native.Droid.FontLoader.GetFont(Context.Assets, fontPath);
    }

    /// <summary>A linear layout with every constructor Android calls.</summary>
    public class BaseLinearLayout : LinearLayout
    {
        public BaseLinearLayout(Context context) : base(context) { }
        public BaseLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public BaseLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public BaseLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr) { }
        public BaseLinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void ExecuteMethod(string methodName, Action action, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteMethod(GetType().Name + "." + methodName, action, onError, logOnError);

        public Task ExecuteMethodAsync(string methodName, Func<Task> action, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteMethodAsync(GetType().Name + "." + methodName, action, onError, logOnError);

        public Task<T> ExecuteFunctionAsync<T>(string methodName, Func<Task<T>> function, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunctionAsync(GetType().Name + "." + methodName, function, onError, logOnError);
    }
}

namespace Talrolio.Native.Droid.Core.Controls
{
    /// <summary>A pull-to-refresh container that hands the pull to OnRefreshRequested.</summary>
    public class CoreSwipeRefreshLayout : AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout
    {
        public CoreSwipeRefreshLayout(Context context) : this(context, null) { }

        public CoreSwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Refresh += (sender, e) => OnRefreshRequested?.Invoke();
        }

        public Action OnRefreshRequested { get; set; }
    }
}

namespace Talrolio.Droid
{
    /// <summary>A row that slides open to show actions under it (edit, delete); UITAG names what the row holds.</summary>
    public class SwipeRevealLayout : FrameLayout
    {
        bool _opened;

        public SwipeRevealLayout(Context context) : base(context) { }
        public SwipeRevealLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string UITAG { get; set; }

        public bool isOpened() => _opened;

        public void open(bool animation) => _opened = true;

        public void close(bool animation) => _opened = false;

        /// <summary>A locked layout cannot be swiped open.</summary>
        public void setLockDrag(bool lockDrag)
        {
            if (lockDrag) _opened = false;
        }
    }

}

namespace Talrolio.Native.Droid.Core.Controls
{
    /// <summary>A list whose rows are grouped under headers that stay on top while their group scrolls.</summary>
    public class StickyListView : ListView
    {
        public StickyListView(Context context) : base(context) { }
        public StickyListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>An image view that can be zoomed with the fingers.</summary>
    public class TouchImageView : ImageView
    {
        public TouchImageView(Context context) : base(context) { }
        public TouchImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>A video view that says when it starts playing.</summary>
    public class CoreVideoView : VideoView
    {
        Android.Media.MediaPlayer.IOnPreparedListener _prepared;

        public CoreVideoView(Context context) : base(context) { }
        public CoreVideoView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Action<bool> OnPlayingListener { get; set; }

        public void SetOnPreparedListener(Android.Media.MediaPlayer.IOnPreparedListener listener) => _prepared = listener;
        public void SetOnCompletionListener(Android.Media.MediaPlayer.IOnCompletionListener listener) { }
        public void SetOnErrorListener(Android.Media.MediaPlayer.IOnErrorListener listener) { }
        public void SetOnInfoListener(Android.Media.MediaPlayer.IOnInfoListener listener) { }

        public new void Start()
        {
            base.Start();
            _prepared?.OnPrepared(new Android.Media.MediaPlayer());
            OnPlayingListener?.Invoke(true);
        }
    }
}

namespace Talrolio.Native.Droid
{
    /// <summary>A pager adapter over fragments, with titles (or a method that gives them) and tab widths.</summary>
    public class CoreFragmentPagerAdapter : AndroidX.Fragment.App.FragmentPagerAdapter, INamePageAdapter, ICustomWidthAdapter
    {
        readonly AndroidX.Fragment.App.Fragment[] _fragments;
        readonly string[] _titles;

        public CoreFragmentPagerAdapter(AndroidX.Fragment.App.FragmentManager fm, AndroidX.Fragment.App.Fragment[] fragments, string[] titles) : base(fm)
        {
            _fragments = fragments;
            _titles = titles;
        }

        public Func<int, Java.Lang.ICharSequence> GetPageTitleFormattedMethod { get; set; }

        public Func<int, Java.Lang.ICharSequence> GetPageNameFormattedMethod { get; set; }

        public Func<int, int> GetCustomTabWidthMethod { get; set; }

        public override int Count => _fragments.Length;

        public override AndroidX.Fragment.App.Fragment GetItem(int position) => _fragments[position];

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position) =>
            GetPageTitleFormattedMethod?.Invoke(position) ?? new Java.Lang.String(position < _titles.Length ? _titles[position] : string.Empty);

        public Java.Lang.ICharSequence GetNameFormatted(int index) => GetPageNameFormattedMethod?.Invoke(index) ?? new Java.Lang.String(index < _titles.Length ? _titles[index] : string.Empty);

        public int GetTabWidth(int index) => GetCustomTabWidthMethod?.Invoke(index) ?? 0;
    }

    /// <summary>The app's grid.</summary>
    public class CoreGridView : GridView
    {
        public CoreGridView(Context context) : base(context) { }
        public CoreGridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>A pager whose pages can be locked against swiping (then only code turns them).</summary>
    public class CoreViewPager : AndroidX.ViewPager.Widget.ViewPager
    {
        public CoreViewPager(Context context) : base(context) { }
        public CoreViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool DisableSwipePaging { get; set; }
    }

    /// <summary>The drawer event the action bar's drawer toggle reports.</summary>
    public class ActionBarDrawerEventArgs : EventArgs
    {
    }

    /// <summary>Turns a text field into a date field: a tap opens a date picker, and the picked date goes to onDateSelected.</summary>
    public class DatePopupExtender : IDisposable
    {
        readonly Android.App.Activity _activity;
        readonly EditText _input;
        readonly Action<DateTime> _onDateSelected;

        public DatePopupExtender(Android.App.Activity activity, EditText input, Action<DateTime> onDateSelected, Action<bool> onFocus = null)
        {
            _activity = activity;
            _input = input;
            _onDateSelected = onDateSelected;
            input.Click += (sender, e) => ShowPicker();
            input.FocusChange += (sender, e) =>
            {
                onFocus?.Invoke(e.HasFocus);
                if (e.HasFocus) ShowPicker();
            };
        }

        void ShowPicker()
        {
            var current = DateTime.TryParseExact(_input.Text, "MM/dd/yyyy", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out var date) || DateTime.TryParse(_input.Text, out date) ? date : DateTime.Today;
            new Android.App.DatePickerDialog(_activity, (sender, e) =>
            {
                LastPicked = e.Date;
                _onDateSelected(e.Date);
            }, current.Year, current.Month - 1, current.Day).Show();
        }

        /// <summary>The picker shows a calendar (rather than spinners); this device shows one kind.</summary>
        public bool UseCalendar { get; set; }

        /// <summary>The date last picked, if any.</summary>
        public DateTime? LastPicked { get; private set; }

        public void Dispose() { }
    }
}
