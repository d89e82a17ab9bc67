/*
 * Map view contract that binds map data.
 */
namespace Talrolio.Native.ViewModel
{
    public interface IMapViewModelView : IViewModelView
    {
        void BindMapData();
    }
}
