/*
 * Shows a multiple-choice question's text as formatted markdown in one label. BindData parses the
 * question through SuzyUtility the first time an item is bound and caches the result on the item's
 * ui_text. Later binds, including those in recycled cells, reuse the cache and just assign it.
 */
using Android.Content;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellPrompt : CoreCell<SuzyActionItem>
    {
        #region Ivars

        /// <summary>
        /// Set by EnsureInitialized. This cell attaches no handlers, so the flag guards nothing
        /// further.
        /// </summary>
        private bool _initialized;

        #endregion

        #region Constructors

        public SuzyCellPrompt() : base(nameof(SuzyCellPrompt))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellPrompt;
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

                // The cache is kept on the item, so parsing happens once per item no matter how
                // often cells are recycled.
                if (data.ui_text == null)
                {
                    data.ui_text = new SuzyUtility(Context).ParseMarkDown(18, data.multipleChoice.question);
                }

                lblText.TextFormatted = data.ui_text;
            });
        }

        #endregion
    }
}
