/*
 * Host contract that lets a feed item be edited.
 */
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public interface IFeedHost
    {
        void EditPost(FeedItem item);
    }
}
