/*
 * Shows an opt-in item's text in one label, exactly as given. Each bind records the item and
 * replaces the text. There is no caching, trimming or interaction.
 */
using Android.Content;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellOptinText : CoreCell<SuzyOptinItem>
    {
        #region Ivars

        /// <summary>
        /// Set by EnsureInitialized. Nothing else reads it, because this cell attaches no handlers.
        /// </summary>
        private bool _initialized;

        #endregion

        #region Constructors

        public SuzyCellOptinText() : base(nameof(SuzyCellOptinText))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellOptinText;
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

                // The text is assigned as is. SuzyCellOptinHeader, by contrast, trims its text
                // with TrimSafe.
                lblText.Text = data.text;
            });
        }

        #endregion
    }
}
