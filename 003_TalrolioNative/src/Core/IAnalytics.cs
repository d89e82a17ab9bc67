/*
 * Analytics contract: login and logout events, screen views with optional key and value, and
 * filters.
 */
namespace Talrolio.Native.Core
{
    public interface IAnalytics
    {
        void OnLoggedOff();
        void OnLoggedOn();
        void TrackScreenView(string controllerType, string dataKey = "", string dataValue = "");
        void TrackFilter(string entity, string filter);
    }
}
