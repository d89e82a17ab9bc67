/*
 * View contract that renders an occasion's details.
 */
namespace Talrolio.Native
{
    public interface IOccasionDetailView : IViewModelView
    {
        void RenderOccasion();
    }
}
