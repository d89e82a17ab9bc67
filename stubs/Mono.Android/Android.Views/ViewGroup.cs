// Stand-in for Android's ViewGroup: a view that holds child views, and its layout parameters.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public abstract class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }
        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
        protected ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;
        public int IndexOfChild(View child) => _children.IndexOf(child);

        public virtual void AddView(View child) => AddView(child, -1);
        /// <summary>
        /// With no parameters given, the child's LayoutParameters stay as they were, where Android
        /// generates default ones.
        /// </summary>
        public virtual void AddView(View child, LayoutParams lp) { child.LayoutParameters = lp; AddView(child, -1); }
        public virtual void AddView(View child, int index, LayoutParams lp) { child.LayoutParameters = lp; AddView(child, index); }
        public virtual void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));

        public virtual void AddView(View child, int index)
        {
            // This throws InvalidOperationException where Android throws IllegalStateException
            // with the same message.
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            // An index above ChildCount appends here, where Android throws
            // IndexOutOfBoundsException; a negative index appends in both.
            if (index < 0 || index > _children.Count) _children.Add(child);
            else _children.Insert(index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view)) view.Parent = null;
        }

        public virtual void RemoveViewAt(int index) => RemoveView(GetChildAt(index));

        public virtual void RemoveAllViews()
        {
            foreach (var c in _children) c.Parent = null;
            _children.Clear();
        }

        public override View FindFocus()
        {
            if (IsFocused) return this;
            foreach (var c in _children)
            {
                var f = c.FindFocus();
                if (f != null) return f;
            }
            return null;
        }

        protected internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in _children.ToArray())
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }

        protected internal override View FindViewTraversal(Predicate<View> match)
        {
            if (match(this)) return this;
            foreach (var c in _children.ToArray())
            {
                var v = c.FindViewTraversal(match);
                if (v != null) return v;
            }
            return null;
        }

        /// <summary>False for a child that is in the tree but not on screen (a closed drawer, another pager page).</summary>
        public virtual bool ShowsChild(View child) => true;

        public override string Describe() => HasClickHandlers ? "(tappable)" : null;

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom;
            }
        }
    }
}
