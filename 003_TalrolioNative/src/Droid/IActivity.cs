/*
 * Lets callers ask whether an activity is currently visible.
 */
namespace Talrolio.Native.Droid
{
    public interface IActivity
    {
        bool IsActivityVisible { get; }
    }
}
