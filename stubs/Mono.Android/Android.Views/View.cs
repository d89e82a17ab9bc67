// Stand-in for Android's View: a node of the screen's view tree that keeps its state (id, visibility, enabled,
// tag, listeners) and hands taps to its Click handlers.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public partial class View : Java.Lang.Object, IViewParent
    {
        public View(Context context) { Context = context; }

        /// <summary>
        /// Only id, visibility, enabled and background are read from the attributes; Android reads
        /// many more.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context)
        {
            if (attrs == null) return;
            var id = attrs.GetAttributeValue(AttributeSet.AndroidNs, "id");
            if (id != null) Id = Context.Resources.ResolveReference(id);
            switch (attrs.GetAttributeValue(AttributeSet.AndroidNs, "visibility"))
            {
                case "gone": Visibility = ViewStates.Gone; break;
                case "invisible": Visibility = ViewStates.Invisible; break;
            }
            if (attrs.GetAttributeValue(AttributeSet.AndroidNs, "enabled") == "false") Enabled = false;
            var background = attrs.GetAttributeValue(AttributeSet.AndroidNs, "background");
            if (background != null) Background = Context.Resources.GetDrawable(Context.Resources.ResolveReference(background));
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }

        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public virtual int Id { get; set; } = -1;
        public virtual ViewStates Visibility { get; set; } = ViewStates.Visible;
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public virtual bool Selected { get; set; }
        public bool Activated { get; set; }
        public float Alpha { get; set; } = 1;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;
        public float Rotation { get; set; }
        public float Elevation { get; set; }
        /// <summary>
        /// X and Y are kept apart from TranslationX and TranslationY, where Android derives X from
        /// the view's left edge plus its translation.
        /// </summary>
        public float GetX() => _x;
        public float GetY() => _y;
        public void SetX(float x) => _x = x;
        public void SetY(float y) => _y = y;
        float _x, _y;
        public Java.Lang.Object Tag { get; set; }
        readonly Dictionary<int, Java.Lang.Object> _tags = new Dictionary<int, Java.Lang.Object>();
        public void SetTag(int key, Java.Lang.Object tag) => _tags[key] = tag;
        public Java.Lang.Object GetTag(int key) => _tags.TryGetValue(key, out var tag) ? tag : null;
        /// <summary>
        /// A detached view still gets the shared token, unless its root's parent is a non-View
        /// parent, where Android gives null until the view is attached to a window.
        /// </summary>
        public Android.OS.IBinder WindowToken => RootView.Parent == null ? WindowTokenBinder : null;
        static readonly Android.OS.IBinder WindowTokenBinder = new Android.OS.Binder();
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public virtual int Width { get; set; }
        public virtual int Height { get; set; }
        public int MeasuredWidth => Width;
        public int MeasuredHeight => Height;
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public bool HasFocus => IsFocused;
        public bool IsFocused { get; private set; }
        public bool IsShown => Visibility == ViewStates.Visible && (Parent is not View p || p.IsShown);
        public Android.Graphics.Drawables.Drawable Background { get; set; }
        public ViewTreeObserver ViewTreeObserver => RootView._observer ??= new ViewTreeObserver();
        ViewTreeObserver _observer;

        public View RootView
        {
            get
            {
                var v = this;
                while (v.Parent is View p) v = p;
                return v;
            }
        }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public void SetOnClickListener(IOnClickListener l) { _clickListener = l; Clickable = true; }
        public void SetOnLongClickListener(IOnLongClickListener l) { _longClickListener = l; LongClickable = true; }
        IOnClickListener _clickListener;
        IOnLongClickListener _longClickListener;

        public bool HasClickHandlers => Click != null || _clickListener != null;
        public bool HasLongClickHandlers => LongClick != null || _longClickListener != null;

        /// <summary>
        /// A disabled view ignores PerformClick and returns false, where Android still calls the
        /// click listener and only skips disabled views for touches.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            var handled = HasClickHandlers;
            _clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return handled;
        }

        public virtual bool PerformLongClick()
        {
            if (!Enabled) return false;
            var handled = _longClickListener?.OnLongClick(this) ?? false;
            if (LongClick != null)
            {
                var args = new LongClickEventArgs(true);
                LongClick(this, args);
                handled |= args.Handled;
            }
            return handled;
        }

        /// <summary>
        /// The direction is ignored, and focus is always taken, even by a view that is hidden or
        /// not focusable, where Android returns false.
        /// </summary>
        public bool RequestFocus(FocusSearchDirection direction) => RequestFocus();
        public bool RequestFocus()
        {
            if (RootView.FindFocus() is View old && old != this) old.SetFocused(false);
            SetFocused(true);
            return true;
        }

        public void ClearFocus() => SetFocused(false);

        void SetFocused(bool focused)
        {
            if (IsFocused == focused) return;
            IsFocused = focused;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, focused));
        }

        public virtual View FindFocus() => IsFocused ? this : null;

        public View FindViewById(int id) => FindViewTraversal(id);
        public T FindViewById<T>(int id) where T : View => FindViewTraversal(id) as T;
        public View FindViewWithTag(Java.Lang.Object tag) => FindViewTraversal(v => Equals(v.Tag, tag));
        protected internal virtual View FindViewTraversal(int id) => Id == id ? this : null;
        protected internal virtual View FindViewTraversal(Predicate<View> match) => match(this) ? this : null;

        internal virtual void AttachTo(Android.App.Activity activity) { }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom;
        }

        public virtual void SetBackgroundColor(Android.Graphics.Color color) => Background = new Android.Graphics.Drawables.ColorDrawable(color);
        /// <summary>
        /// The resource id is ignored, and the background becomes transparent.
        /// </summary>
        public virtual void SetBackgroundResource(int resid) => Background = new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent);
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) => Background = d;
        public void Invalidate() { }
        public void RequestLayout() { }
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }
        public virtual void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }
        public void BringToFront() { }
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) { }
        /// <summary>
        /// Only the size is kept; Android also records the position and runs layout callbacks.
        /// </summary>
        public void Layout(int l, int t, int r, int b) { Width = r - l; Height = b - t; }

        public bool Post(Action action) { Android.App.ActivityThread.Current.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Android.App.ActivityThread.Current.Post(action, delayMillis); return true; }
        public bool Post(Java.Lang.IRunnable action) => Post(action.Run);
        public bool PostDelayed(Java.Lang.IRunnable action, long delayMillis) => PostDelayed(action.Run, delayMillis);
        public bool RemoveCallbacks(Action action) { Android.App.ActivityThread.Current.RemoveCallbacks(action); return true; }

        /// <summary>
        /// Each call gives a new animator, where Android keeps one per view.
        /// </summary>
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        public Android.Views.Animations.Animation Animation { get; private set; }
        /// <summary>
        /// The animation finishes before this returns, where Android starts it on the next frame.
        /// </summary>
        public void StartAnimation(Android.Views.Animations.Animation animation) { Animation = animation; animation.Run(); }
        public void ClearAnimation() => Animation = null;

        /// <summary>What AndroidHost prints for this view after its id and type: its text and state.</summary>
        public virtual string Describe() => HasClickHandlers ? "(tappable)" : null;

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }

        public interface IOnClickListener : Android.Runtime.IJavaObject
        {
            void OnClick(View v);
        }

        public interface IOnLongClickListener : Android.Runtime.IJavaObject
        {
            bool OnLongClick(View v);
        }

        readonly List<IOnLayoutChangeListener> _layoutListeners = new List<IOnLayoutChangeListener>();
        /// <summary>
        /// These listeners are only stored and are never called in this stub.
        /// </summary>
        public void AddOnLayoutChangeListener(IOnLayoutChangeListener listener) => _layoutListeners.Add(listener);
        public void RemoveOnLayoutChangeListener(IOnLayoutChangeListener listener) => _layoutListeners.Remove(listener);
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }
        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { Width = measuredWidth; Height = measuredHeight; }

        public interface IOnLayoutChangeListener : Android.Runtime.IJavaObject
        {
            void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom);
        }

        public interface IOnTouchListener : Android.Runtime.IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public static class MeasureSpec
        {
            /// <summary>
            /// The mode is dropped and the size comes back alone, where Android packs both into one
            /// int.
            /// </summary>
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => size;
        }
    }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public interface IViewParent : Android.Runtime.IJavaObject
    {
        IViewParent Parent { get; }
        void RequestLayout();
    }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; set; }
        public float GetX() => 0;
        public float GetY() => 0;
    }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }
}
