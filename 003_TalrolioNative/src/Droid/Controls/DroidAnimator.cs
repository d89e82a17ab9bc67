/*
 * Builds property animations for a single view. Begin returns a Builder, and each FadeTo or MoveTo
 * call adds ObjectAnimators using the duration and interpolation set before that call. Commit
 * wraps all added steps in one AnimatorSet that plays them together. The set is returned
 * unstarted, so the caller runs it.
 */
using System.Collections.Generic;
using Android.Animation;
using Android.Views;
using Android.Views.Animations;

namespace Talrolio.Native.Droid
{
    public class DroidAnimator
    {
        readonly View _view;

        public DroidAnimator(View view) { _view = view; }

        public Builder Begin() => new Builder(_view);

        public class Builder
        {
            readonly View _view;
            readonly List<Animator> _steps = new List<Animator>();
            /// <summary>
            /// Defaults are 0.3 seconds and linear timing. A setting affects only steps added after
            /// it, not steps already added.
            /// </summary>
            double _duration = 0.3d;
            AnimationInterpolation _interpolation = AnimationInterpolation.Linear;

            internal Builder(View view) { _view = view; }

            /// <summary>Duration in seconds of the steps that follow.</summary>
            public Builder SetDefaultDuration(double seconds) { _duration = seconds; return this; }

            public Builder SetDefaultInterpolation(AnimationInterpolation interpolation) { _interpolation = interpolation; return this; }

            /// <summary>
            /// When from is omitted, the start is the view's alpha at the time the step is added,
            /// not at the time the animation runs.
            /// </summary>
            public Builder FadeTo(float? from = null, float at = 1f) => Add(ObjectAnimator.OfFloat(_view, "alpha", from ?? _view.Alpha, at));

            /// <summary>
            /// Adds two animators, one for x and one for y, with the same timing. Both start from
            /// the view's current position, read now.
            /// </summary>
            public Builder MoveTo(System.Drawing.PointF point)
            {
                Add(ObjectAnimator.OfFloat(_view, "x", _view.GetX(), point.X));
                return Add(ObjectAnimator.OfFloat(_view, "y", _view.GetY(), point.Y));
            }

            Builder Add(ObjectAnimator animator)
            {
                // Converts seconds to milliseconds, so 0.3 becomes 300.
                animator.SetDuration((long)(_duration * 1000));
                animator.SetInterpolator(Interpolator(_interpolation));
                _steps.Add(animator);
                return this;
            }

            static ITimeInterpolator Interpolator(AnimationInterpolation interpolation)
            {
                switch (interpolation)
                {
                    // Accelerate and EaseIn map to the same interpolator. Linear and any unlisted
                    // value fall to the linear default.
                    case AnimationInterpolation.Accelerate:
                    case AnimationInterpolation.EaseIn: return new AccelerateInterpolator();
                    case AnimationInterpolation.EaseOut: return new DecelerateInterpolator();
                    case AnimationInterpolation.EaseInEaseOut: return new AccelerateDecelerateInterpolator();
                    default: return new LinearInterpolator();
                }
            }

            public AnimatorSet Commit()
            {
                var set = new AnimatorSet();
                // PlayTogether makes all steps overlap. For example, FadeTo followed by MoveTo
                // fades and moves at the same time instead of one after the other.
                set.PlayTogether(_steps.ToArray());
                return set;
            }
        }
    }
}
