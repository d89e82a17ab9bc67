/*
 * Shows a multiple-choice "other" answer: the same glyph and label as a plain option, plus a text
 * box for the user's own value. Binding copies user_value into the box, parses and caches the
 * label, and applies the shared selection styling. Tapping the glyph or label toggles the item
 * through the view model and passes DelayClaimFocus, which focuses the box after a short wait.
 * Typing and leaving the box both write its text to user_value.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Views;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using System.Threading.Tasks;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellOptionOther : CoreCell<SuzyActionItem>
    {
        #region Ivars

        private bool _initialized;

        /// <summary>
        /// Set only around the text box assignment in BindData. The focus handler returns early
        /// while it is set.
        /// </summary>
        private bool _binding;

        /// <summary>
        /// Captured from the owner on each bind. Its view model performs the toggle.
        /// </summary>
        private SuzyActionFragment _fragment;

        #endregion

        #region Constructors

        public SuzyCellOptionOther() : base(nameof(SuzyCellOptionOther))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellOptionOther;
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

        protected Android.Widget.EditText txtInput
        {
            get
            {
                return this.GetControl<Android.Widget.EditText>(Resource.Id.txtInput);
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

                icnOption.Click += icnOption_Click;
                lblOptionValue.Click += lblOptionValue_Click;

                txtInput.TextChanged += txtInput_TextChanged;
                txtInput.FocusChange += txtInput_FocusChange;
            });
        }

        public override void BindData(object owner, Context context, SuzyActionItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                _fragment = owner as SuzyActionFragment;

                EnsureInitialized();

                Data = data;

                // The flag covers only the text box assignment; it is reset before the assignments below.
                try
                {

                    _binding = true;
                    txtInput.Text = data.user_value;

                }
                finally
                {
                    _binding = false;
                }

                // The label is parsed once and cached on the item, like in SuzyCellOption.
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
                     // Uses the same rule and glyph constants as SuzyCellOption, so both kinds of
                     // option look alike. For example, max_choices 2 shows checkboxes.
                     if (Data.multipleChoice.max_choices > 1)
                     {
                         icnOption.Text = SuzyCellOption.CHECK_SELECTED;
                     }
                     else
                     {
                         icnOption.Text = SuzyCellOption.RADIO_SELECTED;
                     }
                     
                     icnOption.SetTextColor(_ViewExtensions.ConvertHexToColor("#2F80EC"));
                     lblOptionValue.SetTextColor(_ViewExtensions.ConvertHexToColor("#2F80EC"));
                 }
                 else
                 {
                     if (Data.multipleChoice.max_choices > 1)
                     {
                         icnOption.Text = SuzyCellOption.CHECK_UNSELECTED;
                     }
                     else
                     {
                         icnOption.Text = SuzyCellOption.RADIO_UNSELECTED;
                     }

                     icnOption.SetTextColor(Android.Graphics.Color.Black);
                     lblOptionValue.SetTextColor(Android.Graphics.Color.Black);
                 }
             });
        }
        protected void DelayClaimFocus()
        {
            // Not awaited by callers. It waits 200 ms off the UI thread and then requests focus
            // for the text box on the main thread.
            ExecuteMethodAsync(nameof(DelayClaimFocus), async () =>
           {
               await Task.Delay(200);

               ExecuteMethodOnMainThread(nameof(DelayClaimFocus), () =>
               {
                   txtInput.RequestFocus();
               });
           });
        }
        protected void ToggleSelected()
        {
            ExecuteMethod(nameof(ToggleSelected), () =>
            {
                // Hands DelayClaimFocus to the view model, and ToggleMultipleChoiceSelection
                // decides whether and when it runs.
                _fragment.ViewModel.ToggleMultipleChoiceSelection(Data, DelayClaimFocus);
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

        void txtInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            // This handler does not check _binding. The assignment in BindData therefore also
            // raises it and writes the bound text back to the item being bound.
            ExecuteMethod("txtInput_TextChanging", () =>
              {
                  var content = e.Text.ToString();
                  Data.user_value = content;
              });
        }

        void txtInput_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            ExecuteMethod(nameof(txtInput_FocusChange), () =>
            {
                // Skipped during binding. Outside binding, losing or gaining focus copies the box
                // text into user_value.
                if (_binding) return;

                Data.user_value = txtInput.Text;
            });
        }

        #endregion
    }
}
