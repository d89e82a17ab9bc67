namespace Talrolio.Native
{
    /// <summary>
    /// Base ViewModel for data list views
    /// </summary>
    public abstract class BaseDataListViewModel<TModel>
        : BaseDataListViewModel<TModel, IDataListViewModelView<TModel> >
    {
        #region construction

        /// <summary>
        /// Fixes the view type to IDataListViewModelView and passes trackPrefix through unchanged.
        /// </summary>
        public BaseDataListViewModel(IDataListViewModelView<TModel> view, string trackPrefix) : base(view, trackPrefix)
        {
        }

        #endregion
    }
}
