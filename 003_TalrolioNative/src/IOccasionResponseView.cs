/*
 * View contract that binds response data and shows warning messages.
 */
namespace Talrolio.Native
{
    public interface IOccasionResponseView : IViewModelView
    {

        void BindData ();
        void ShowWarning(string message);
    }
}
