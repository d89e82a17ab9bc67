// Stand-in for Java's Runnable, as the app's UI code posts it.
namespace Java.Lang
{
    public interface IRunnable : Android.Runtime.IJavaObject
    {
        void Run();
    }

    public class Runnable : Object, IRunnable
    {
        readonly System.Action _action;
        public Runnable(System.Action action) { _action = action; }
        public void Run() => _action();
    }
}
