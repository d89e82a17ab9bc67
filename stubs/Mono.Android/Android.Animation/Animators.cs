// Stand-in for Android's property animators: they end at once on this device at their final values.
using System;

namespace Android.Animation
{
    public interface ITypeEvaluator : Android.Runtime.IJavaObject
    {
        Java.Lang.Object Evaluate(float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue);
    }

    public class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator
    {
        public ArgbEvaluator() { }
        public ArgbEvaluator(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual Java.Lang.Object Evaluate(float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue) => fraction < 1 ? startValue : endValue;
    }

    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public virtual long Duration { get; set; }
        public Animator SetDuration(long duration) { Duration = duration; return this; }
        public virtual void Start()
        {
            AnimationStart?.Invoke(this, EventArgs.Empty);
            Run();
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void Run() { }
        public void Cancel() { }
    }

    public class ValueAnimator : Animator
    {
        object _end;
        public event EventHandler<AnimatorUpdateEventArgs> Update;
        public object AnimatedValue => _end;
        public static ValueAnimator OfObject(ITypeEvaluator evaluator, params Java.Lang.Object[] values) => new ValueAnimator { _end = values.Length > 0 ? values[values.Length - 1] : null };
        public static ValueAnimator OfFloat(params float[] values) => new ValueAnimator { _end = values.Length > 0 ? values[values.Length - 1] : 0f };
        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { _end = values.Length > 0 ? values[values.Length - 1] : 0 };
        protected override void Run() => Update?.Invoke(this, new AnimatorUpdateEventArgs(this));

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation) { Animation = animation; }
            public ValueAnimator Animation { get; }
        }
    }

    public class ObjectAnimator : ValueAnimator
    {
        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) => new ObjectAnimator();
    }

    public class AnimatorSet : Animator
    {
        Animator[] _items = new Animator[0];
        public void PlayTogether(params Animator[] items) => _items = items;
        public void PlaySequentially(params Animator[] items) => _items = items;
        protected override void Run() { foreach (var a in _items) a.Start(); }
    }
}
