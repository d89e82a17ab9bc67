// Stand-in for Android's property animators: they end at once on this device at their final values.
using System;

namespace Android.Animation
{
    /// <summary>
    /// Every animator here finishes inside Start: the start event, one pass of Run and the end
    /// event all fire in that call, and Duration and Interpolator are ignored, whereas Android
    /// plays animators over time. An object animator sets only the eight listed view properties.
    /// ArgbEvaluator jumps from start to end instead of blending colours. Cancel does nothing, and
    /// both AnimatorSet orders run the same.
    /// </summary>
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

    public interface ITimeInterpolator : Android.Runtime.IJavaObject { }

    public abstract class Animator : Java.Lang.Object
    {
        public virtual ITimeInterpolator Interpolator { get; set; }
        public virtual void SetInterpolator(ITimeInterpolator value) => Interpolator = value;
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
        Java.Lang.Object _target;
        string _property;
        float _endValue;

        /// <summary>Animates a view property; the view ends at the last value when the animation runs.</summary>
        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) =>
            new ObjectAnimator { _target = target, _property = propertyName, _endValue = values.Length > 0 ? values[values.Length - 1] : 0f };

        protected override void Run()
        {
            if (_target is Android.Views.View view)
            {
                switch (_property)
                {
                    case "alpha": view.Alpha = _endValue; break;
                    case "x": view.SetX(_endValue); break;
                    case "y": view.SetY(_endValue); break;
                    case "translationX": view.TranslationX = _endValue; break;
                    case "translationY": view.TranslationY = _endValue; break;
                    case "scaleX": view.ScaleX = _endValue; break;
                    case "scaleY": view.ScaleY = _endValue; break;
                    case "rotation": view.Rotation = _endValue; break;
                }
            }
            base.Run();
        }
    }

    public class AnimatorSet : Animator
    {
        Animator[] _items = new Animator[0];
        public void PlayTogether(params Animator[] items) => _items = items;
        public void PlaySequentially(params Animator[] items) => _items = items;
        protected override void Run() { foreach (var a in _items) a.Start(); }
    }
}
