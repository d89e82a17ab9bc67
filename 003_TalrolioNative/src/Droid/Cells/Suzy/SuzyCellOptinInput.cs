/*
 * Edits one opt-in form field, either as free text or, for date items, through a calendar popup.
 * BindData fills the labels and the text box while the _binding flag is set, so the change and
 * focus handlers (attached once) do not copy bound text back into the item. Typing goes through
 * txtInput_TextChanged into field_value, and handle fields are rewritten to their cleaned form
 * first. A picked date goes through OnDateSelected into date_value and a formatted field_value.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Views;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Talrolio.SDK;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellOptinInput : CoreCell<SuzyOptinItem>
    {
        #region Ivars

        private bool _initialized;
        /// <summary>
        /// True only while BindData assigns values. Both text handlers return early while it is
        /// set.
        /// </summary>
        private bool _binding;

        private SuzyOptinFragment _fragment;

        /// <summary>
        /// Popup helper for date fields. It is rebuilt on each bind of a date item and is tied to
        /// the text box and OnDateSelected.
        /// </summary>
        private DatePopupExtender _dateExtender;

        #endregion

        #region Constructors

        public SuzyCellOptinInput() : base(nameof(SuzyCellOptinInput))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellOptinInput;
            }
        }

        #endregion

        #region Outlets

        protected Android.Widget.TextView lblName
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.lblName);
            }
        }

        protected Android.Widget.TextView lblHelp
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.lblHelp);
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

        public override void BindData(object owner, Context context, SuzyOptinItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                try
                {
                    _fragment = owner as SuzyOptinFragment;

                    _binding = true;

                    EnsureInitialized();

                    Data = data;

                    lblName.Text = data.field_label;
                    lblHelp.Text = data.field_tip;
                    txtInput.Text = data.field_value;
                    txtInput.Hint = data.field_placeholder;
                    // Locked items are shown but cannot be edited.
                    txtInput.Enabled = !data.locked;

                    // Any extender from an earlier bind is released on every bind, whether or not
                    // the new item is a date.
                    _dateExtender = _dateExtender.DisposeSafe();

                    if (data.is_date)
                    {
                        // A date field uses the plain single-line text class.
                        txtInput.InputType = InputTypes.ClassText;
                        _dateExtender = new DatePopupExtender(_fragment.Activity, txtInput, OnDateSelected);

                        _dateExtender.UseCalendar = true;
                    }
                    else
                    {
                        txtInput.InputType = InputTypes.TextFlagMultiLine | InputTypes.TextFlagAutoCorrect | InputTypes.ClassText | InputTypes.TextVariationLongMessage;
                    }
                }
                finally
                {
                    // The finally block clears the guard even if an assignment throws; otherwise
                    // every later edit would be ignored.
                    _binding = false;
                }
            });
        }

        private void PrepareAndValidateDate()
        {
            ExecuteMethod(nameof(PrepareAndValidateDate), () =>
            {
                // LastPicked is nullable. If nothing was picked, GetValueOrDefault yields
                // DateTime's default value, and that value is what gets stored.
                var dateReal = _dateExtender.LastPicked.GetValueOrDefault().ToDateTimeZoneSafe();

                Data.date_value = dateReal;

                // Formats the date as a three-letter month, the day without padding and a
                // four-digit year.
                Data.field_value = Data.date_value.Value.ToString("MMM d, yyyy");

                // Because _binding is false here, this assignment raises TextChanged, which writes
                // the same formatted string back into field_value.
                txtInput.Text = Data.field_value;
            });
        }

        private void OnDateSelected(DateTime dateTime)
        {
            ExecuteMethod(nameof(OnDateSelected), () =>
            {
                // Clearing focus raises FocusChange first, which copies the old text into
                // field_value. PrepareAndValidateDate then overwrites it with the picked date.
                txtInput.ClearFocus();
                PrepareAndValidateDate();
            });
        }

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized) return;

                _initialized = true;

                txtInput.TextChanged += txtInput_TextChanged;
                txtInput.FocusChange += txtInput_FocusChange;
            });
        }

        void txtInput_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            ExecuteMethod(nameof(txtInput_FocusChange), () =>
            {
                if (_binding) return;

                Data.field_value = txtInput.Text;
            });
        }

        void txtInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            ExecuteMethod(nameof(txtInput_TextChanged), () =>
            {
                if (_binding) return;

                // e.Text holds the box's whole current text, so field_value always receives the
                // complete value.
                var raw = e.Text.ToString();

                if (Data.handle)
                {
                    // If cleaning changes the text, the box is rewritten and the handler returns.
                    // The rewrite raises TextChanged again with the clean text, which now matches
                    // and is stored below, so only cleaned handles reach field_value.
                    var clean = RegisterViewModel.CleanHandle(raw);

                    if (raw != clean)
                    {
                        txtInput.Text = clean;
                        return;
                    }
                }

                Data.field_value = raw;
            });
        }

        #endregion
    }
}
