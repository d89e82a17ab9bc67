// Stand-in for Android's ViewTreeObserver: layout listeners of a view tree (this device does no layout passes).
using System.Collections.Generic;

namespace Android.Views
{
    public class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnGlobalLayoutListener> _layout = new List<IOnGlobalLayoutListener>();

        public bool IsAlive => true;
        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener) => _layout.Add(listener);
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener) => _layout.Remove(listener);
        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener listener) => _layout.Remove(listener);

        public interface IOnGlobalLayoutListener : Android.Runtime.IJavaObject
        {
            void OnGlobalLayout();
        }
    }
}
