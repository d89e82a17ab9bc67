/*
 * Abstract base adding favorite and subscribed booleans to ThreadResponse.
 */
namespace Talrolio.SDK.Models
{
    public abstract class ThreadResponseBase : SDKModel
    {
        public bool is_favorite { get; set; }
        public bool is_subscribed { get; set; }
    }
}
