/*
 * Shows one multiple-choice answer as a selection glyph next to its label. BindData parses the
 * answer text once into the item's ui_text and calls BindSelection. BindSelection picks the
 * checkbox glyphs when the question allows more than one choice and the radio glyphs otherwise,
 * and sets the colours for the selected state. Tapping the glyph or the label asks the fragment's
 * view model to toggle the item; the cell restyles itself only through BindSelection during a
 * bind.
 */
using System;
using Android.Content;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellOption : CoreCell<SuzyActionItem>
    {
        #region Constants

        /// <summary>
        /// Glyph strings set as icnOption's text. The CHECK pair is used when max_choices is above
        /// 1 and the RADIO pair otherwise. SuzyCellOptionOther uses them too.
        /// </summary>
        public const string CHECK_SELECTED = "\uF046";
        public const string CHECK_UNSELECTED = "\uF096";
        public const string RADIO_SELECTED = "\uF192";
        public const string RADIO_UNSELECTED = "\uF10C";

        #endregion

        #region Ivars

        private bool _initialized;

        /// <summary>
        /// Captured from the owner on each bind. Its view model handles the toggle.
        /// </summary>
        private SuzyActionFragment _fragment;

        #endregion

        #region Constructors

        public SuzyCellOption() : base(nameof(SuzyCellOption))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellOption;
            }
        }

        #endregion

        #region Outlets

        protected Android.Widget.TextView icnOption
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.icnOption);
            }
        }

        protected Android.Widget.TextView lblOptionValue
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.lblOptionValue);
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

                // Both the glyph and the label are tap targets, and both lead to ToggleSelected.
                icnOption.Click += icnOption_Click;
                lblOptionValue.Click += lblOptionValue_Click;
            });
        }

        public override void BindData(object owner, Context context, SuzyActionItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                _fragment = owner as SuzyActionFragment;

                EnsureInitialized();

                Data = data;

                // The parsed label is cached on the item, so only the item's first bind parses
                // answer_text.
                if (data.ui_text == null)
                {
                    data.ui_text = new SuzyUtility(Context).ParseMarkDown(18, data.option.answer_text);
                }

                lblOptionValue.TextFormatted = data.ui_text;

                BindSelection();
            });
        }

        private void BindSelection()
        {
            ExecuteMethod(nameof(BindSelection), () =>
            {
                if (Data.is_selected)
                {
                    // For example, max_choices 3 shows the check glyph, while 1, 0 or any negative
                    // value shows the radio glyph.
                    if (Data.multipleChoice.max_choices > 1)
                    {
                        icnOption.Text = CHECK_SELECTED;
                    }
                    else
                    {
                        icnOption.Text = RADIO_SELECTED;
                    }

                    icnOption.SetTextColor(_ViewExtensions.ConvertHexToColor("#2F80EC"));
                    lblOptionValue.SetTextColor(_ViewExtensions.ConvertHexToColor("#2F80EC"));
                }
                else
                {
                    if (Data.multipleChoice.max_choices > 1)
                    {
                        icnOption.Text = CHECK_UNSELECTED;
                    }
                    else
                    {
                        icnOption.Text = RADIO_UNSELECTED;
                    }

                    // Resetting both colours on the unselected path stops a recycled cell from
                    // keeping the selected tint.
                    icnOption.SetTextColor(Android.Graphics.Color.Black);
                    lblOptionValue.SetTextColor(Android.Graphics.Color.Black);
                }
            });
        }

        protected void ToggleSelected()
        {
            ExecuteMethod(nameof(ToggleSelected), () =>
            {
                // Passes no callback, unlike the other-option cell, which passes DelayClaimFocus.
                _fragment.ViewModel.ToggleMultipleChoiceSelection(Data, null);
            });
        }

        void icnOption_Click(object sender, EventArgs e)
        {
            ToggleSelected();
        }

        void lblOptionValue_Click(object sender, EventArgs e)
        {
            ToggleSelected();
        }

        #endregion
    }
}
