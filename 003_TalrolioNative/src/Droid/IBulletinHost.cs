/*
 * Host contract for clearing a bulletin notification when needed.
 */
namespace Talrolio.Native.Droid
{
    public interface IBulletinHost
    {
        void ClearNotificationIfNeeded();
    }
}
