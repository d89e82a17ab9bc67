// Stand-in for Android's Window, WindowManager and Display of an activity.
using Android.Util;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        readonly Android.App.Activity _activity;
        public Window(Android.App.Activity activity) { _activity = activity; }
        public View DecorView => _activity.DecorView;
        public View CurrentFocus => _activity.DecorView?.FindFocus();
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public void SetSoftInputMode(SoftInput mode) { }
        /// <summary>
        /// AddFlags, ClearFlags and SetFlags do nothing in this stub, so Attributes.Flags never
        /// changes through them; on Android they update the flags of the window's layout
        /// parameters.
        /// </summary>
        public void AddFlags(WindowManagerFlags flags) { }
        public void ClearFlags(WindowManagerFlags flags) { }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }
        public void SetStatusBarColor(Android.Graphics.Color color) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable) { }
        public void SetLayout(int width, int height) { }
        public void RequestFeature(WindowFeatures featureId) { }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public GravityFlags Gravity { get; set; }
        public WindowManagerFlags Flags { get; set; }
    }

    [System.Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, Secure = 8192, DrawsSystemBarBackgrounds = -2147483648, TranslucentStatus = 67108864 }

    public enum WindowFeatures { NoTitle = 1 }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    public class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public class Display : Java.Lang.Object
    {
        public void GetMetrics(DisplayMetrics outMetrics)
        {
            var m = Android.Content.Res.Resources.System.DisplayMetrics;
            outMetrics.Density = m.Density;
            outMetrics.ScaledDensity = m.ScaledDensity;
            outMetrics.DensityDpi = m.DensityDpi;
            outMetrics.WidthPixels = m.WidthPixels;
            outMetrics.HeightPixels = m.HeightPixels;
        }

        public void GetSize(Android.Graphics.Point outSize)
        {
            outSize.X = Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels;
            outSize.Y = Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels;
        }

        public int Width => Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels;
        public int Height => Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels;
    }
}
