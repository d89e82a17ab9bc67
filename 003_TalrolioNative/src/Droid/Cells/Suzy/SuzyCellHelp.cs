/*
 * Shows an open-ended question's help text as formatted markdown in one label. BindData parses
 * help_text through SuzyUtility the first time an item is bound and caches the result on the
 * item's ui_text. Later binds of the same item, for example after scrolling back, reuse that
 * cached text instead of parsing again.
 */
using Android.Content;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellHelp : CoreCell<SuzyActionItem>
    {
        #region Ivars

        /// <summary>
        /// Set by EnsureInitialized. This cell attaches no handlers, so the flag guards nothing
        /// further.
        /// </summary>
        private bool _initialized;

        #endregion

        #region Constructors

        public SuzyCellHelp() : base(nameof(SuzyCellHelp))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellHelp;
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

                // The cache lives on the item, not on the cell, so it survives cell recycling, and
                // parsing happens only on an item's first bind.
                if (data.ui_text == null)
                {
                    data.ui_text = new SuzyUtility(Context).ParseMarkDown(13, data.openEnded.help_text);
                }

                lblText.TextFormatted = data.ui_text;
            });
        }

        #endregion
    }
}
