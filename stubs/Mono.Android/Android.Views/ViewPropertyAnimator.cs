// Stand-in for Android's ViewPropertyAnimator: animations end at once on this device, at their final values.
using System;

namespace Android.Views
{
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View _view;
        Action _end;

        public ViewPropertyAnimator(View view) { _view = view; }

        public ViewPropertyAnimator Alpha(float value) { _view.Alpha = value; return this; }
        public ViewPropertyAnimator TranslationX(float value) { _view.TranslationX = value; return this; }
        public ViewPropertyAnimator TranslationY(float value) { _view.TranslationY = value; return this; }
        public ViewPropertyAnimator ScaleX(float value) { _view.ScaleX = value; return this; }
        public ViewPropertyAnimator ScaleY(float value) { _view.ScaleY = value; return this; }
        public ViewPropertyAnimator Rotation(float value) { _view.Rotation = value; return this; }
        public ViewPropertyAnimator SetDuration(long duration) => this;
        public ViewPropertyAnimator SetStartDelay(long delay) => this;
        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable) { _end = runnable.Run; return this; }
        /// <summary>
        /// Values are set at once; the end action runs only if Start is called, whereas Android
        /// starts the animation by itself on the next frame.
        /// </summary>
        public void Start() { var end = _end; _end = null; if (end != null) _view.Post(end); }
        public void Cancel() { }
    }
}
