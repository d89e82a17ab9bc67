/*
 * Shows an item's instruction markdown in one label. BindData parses ui_markdown through
 * SuzyUtility the first time an item is bound and keeps the result on the item's ui_text. Later
 * binds reuse the cached formatted text, so rebinding the same item after scrolling costs no
 * parsing.
 */
using Android.Content;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellInstruction : CoreCell<SuzyActionItem>
    {
        #region Ivars

        /// <summary>
        /// Set by EnsureInitialized. This cell attaches no handlers, so the flag guards nothing
        /// further.
        /// </summary>
        private bool _initialized;

        #endregion

        #region Constructors

        public SuzyCellInstruction() : base(nameof(SuzyCellInstruction))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellInstruction;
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

                Data = data;

                // The cache is stored on the item rather than on the cell, so it holds across
                // recycled cells. Only the first bind of an item pays for parsing.
                if (data.ui_text == null)
                {
                    data.ui_text = new SuzyUtility(Context).ParseMarkDown(14, data.ui_markdown);
                }

                lblText.TextFormatted = data.ui_text;
            });
        }

        #endregion
    }
}
