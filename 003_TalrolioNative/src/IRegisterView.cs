/*
 * Registration view that processes an app code and returns a bool.
 */
namespace Talrolio.Native
{
    public interface IRegisterView : IViewModelView
    {
        bool ProcessAppCode(string code);
    }
}
