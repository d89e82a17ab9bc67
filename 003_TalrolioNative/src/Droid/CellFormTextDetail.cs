/*
 * Shows a form section's text as one plain paragraph in the cell_form_detail layout, with no click
 * handling.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Java.Lang;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellFormTextDetail : CoreCell<SDK.Models.FormSection>
    {
        #region Public Constructors

        public CellFormTextDetail()
            : base("CellFormTextDetail")
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public override int ResourceID => Resource.Layout.cell_form_detail;

        #endregion Public Properties

        #region Protected Properties

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        #endregion Protected Properties

        #region Public Methods

        public override void BindData(object owner, Context context, FormSection data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();
                Data = data;
                // Trim strips leading and trailing whitespace, newlines included, so "\n  Intro
                // text \n" displays as "Intro text"; line breaks inside the text are kept.
                lblText.Text = data.text.Trim();
            });
        }

        #endregion Public Methods

        #region Private Methods

        #endregion Private Methods

        #region Private Fields

        private bool _initialized;

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// Marks the cell initialized on the first call and returns early afterwards; there are no
        /// handlers to attach, so the flag is all it keeps.
        /// </summary>
        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                {
                    return;
                }

                _initialized = true;
            });
        }

        #endregion Private Methods
    }
}
