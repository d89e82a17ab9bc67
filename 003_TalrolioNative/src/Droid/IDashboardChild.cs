/*
 * Callbacks a dashboard child receives on header clicks, removal and display.
 */
namespace Talrolio.Native.Droid
{
    public interface IDashboardChild
    {
        void OnHeaderClicked();
        void OnRemovedFromDashboard();
        void OnShownInDashboard();
    }
}
