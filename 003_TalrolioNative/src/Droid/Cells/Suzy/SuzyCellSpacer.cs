/*
 * Fills a list position with its layout and no data-driven content. BindData only records the
 * item, and the lblText outlet is never written by this class, so whatever the layout defines is
 * shown for every item.
 */
using Android.Content;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellSpacer : CoreCell<SuzyActionItem>
    {
        #region Ivars

        /// <summary>
        /// Set by EnsureInitialized. This cell attaches no handlers, so the flag guards nothing
        /// further.
        /// </summary>
        private bool _initialized;

        #endregion

        #region Constructors

        public SuzyCellSpacer() : base(nameof(SuzyCellSpacer))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellSpacer;
            }
        }

        #endregion

        #region Outlets

        protected Android.Widget.TextView lblText
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.lblText);
            }
        }

        #endregion

        #region Methods

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized) return;

                _initialized = true;
            });
        }

        public override void BindData(object owner, Context context, SuzyActionItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                // Only Data is set. No view is updated for the item.
                Data = data;
            });
        }

        #endregion
    }
}
