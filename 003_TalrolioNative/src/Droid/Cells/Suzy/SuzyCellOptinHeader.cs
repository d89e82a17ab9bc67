/*
 * Shows an opt-in item's header text in one label after passing it through TrimSafe. There is no
 * caching and no interaction. Each bind records the item and sets the text again, so a recycled
 * cell always shows the current item's header.
 */
using Android.Content;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellOptinHeader : CoreCell<SuzyOptinItem>
    {
        #region Ivars

        /// <summary>
        /// Set by EnsureInitialized. Nothing else reads it, because this cell attaches no handlers.
        /// </summary>
        private bool _initialized;

        #endregion

        #region Constructors

        public SuzyCellOptinHeader() : base(nameof(SuzyCellOptinHeader))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellOptinHeader;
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

        public override void BindData(object owner, Context context, SuzyOptinItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                Data = data;

                // The text goes through TrimSafe before display. SuzyCellOptinText, by contrast,
                // assigns its text unchanged.
                lblText.Text = data.text.TrimSafe();
            });
        }

        #endregion
    }
}
