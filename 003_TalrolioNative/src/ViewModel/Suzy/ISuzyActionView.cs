using System;
namespace Talrolio.Native.ViewModel.Suzy
{
    public interface ISuzyActionView : IViewModelView
    {
        //scrollToTop will animate the scrollview up the page back toward the action.
        //completion is for nested animation flows; we use it to process validation
        //when actions have different widths.
        void BindData(bool scrollToTop, Action completion);
        /// <summary>
        /// Kept apart from BindData so it can run in that method's completion callback.
        /// </summary>
        void BindValidation();
    }
}
