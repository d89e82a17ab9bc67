/*
 * Renders a form section's text as a bulleted list, one bullet per non-empty line, in the
 * cell_form_bullet layout; binding stores the section and rebuilds the label's styled text each
 * time.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Java.Lang;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellFormTextBullet : CoreCell<SDK.Models.FormSection>
    {
        #region Public Constructors

        public CellFormTextBullet()
            : base("CellFormTextBullet")
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public override int ResourceID => Resource.Layout.cell_form_bullet;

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
                // Tabs become three spaces and carriage returns are dropped before splitting on
                // newlines. RemoveEmptyEntries drops only zero-length lines, so a line of spaces
                // still gets a bullet. Example: "a\tb\r\n\r\nc" gives ["a   b", "c"].
                string[] strs = data.text.Replace("\t", "   ").Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                SpannableString[] spaced = new SpannableString[strs.Length];
                for (int i = 0; i < strs.Length; i++)
                {
                    string s = strs[i];
                    // Each line keeps its own trailing newline so the joined spans fall on
                    // separate lines; the BulletSpan, with a 15-pixel gap, covers only the line's
                    // characters and not that newline.
                    var str = new SpannableString(s + "\n");
                    str.SetSpan(new Android.Text.Style.BulletSpan(15), 0, s.Length, 0);
                    spaced[i] = str;
                }
                // ConcatFormatted joins the spans while keeping their styling; text with no
                // non-empty lines gives an empty label.
                lblText.TextFormatted = TextUtils.ConcatFormatted(spaced);
            });
        }

        #endregion Public Methods

        #region Private Methods

        #endregion Private Methods

        #region Private Fields

        private bool _initialized;

        #endregion Private Fields

        #region Private Methods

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
