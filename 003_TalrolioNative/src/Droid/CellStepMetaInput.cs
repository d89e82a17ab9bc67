/*
 * Binds a StepMeta to an editable text cell and writes the user's edits back into its response
 * data. BindData sets the label, enables the field according to ui_editable, picks a keyboard type
 * from response_kind, loads the stored raw response and runs validation. While this happens the
 * _binding flag makes the text and focus handlers return early, so text set by the code is not
 * written back. After binding, typing copies the text into response_display and response_raw for
 * the Phone and Text kinds. Losing focus re-validates through PrepareAndValidateText, and
 * MarkValid colours the label and field red or normal.
 */
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid {
    public class CellStepMetaInput: CoreCell<StepMeta> {
        protected TextView lblText => GetControl<TextView>( Resource.Id.lblText );
        protected Android.Widget.EditText txtInput => GetControl<Android.Widget.EditText>( Resource.Id.txtInput );

        public CellStepMetaInput() : base( "CellStepMetaInput" ) { }
        private bool _initialized;
        private CellStep _cellStep;
        private bool _editable;
        
        /// <summary>
        /// The handlers are attached only on the first bind, so a later rebind of the same cell
        /// does not add duplicate TextChanged and FocusChange subscriptions.
        /// </summary>
        private void EnsureInitialized ( object owner ) {
            ExecuteMethod( "EnsureInitialized", () => {
                if( _initialized ) return;
                _initialized = true;

                txtInput.TextChanged += txtInput_TextChanged;
                txtInput.FocusChange += txtInput_FocusChange;
            } );
        }

        public override int ResourceID => Resource.Layout.CellStepMetaInput;


        /// <summary>
        /// True only while BindData runs. Setting txtInput.Text raises TextChanged, and without
        /// this flag the handlers would treat the loaded value as user input.
        /// </summary>
        private bool _binding;

        public override void BindData ( object owner, Android.Content.Context context, StepMeta data ) {
            ExecuteMethod( "BindData", () => {
                // The finally block clears _binding even if a step throws; otherwise every later
                // edit and focus change would be ignored.
                try {
                    _binding = true;
                    
                    EnsureInitialized( owner );
                    Data = data;
                    // _cellStep is null whenever owner is not a CellStep.
                    _cellStep = owner as CellStep;
                    _editable = data.ui_editable;
                    
                    lblText.Text = data.response_prompt;
                    txtInput.Enabled = data.ui_editable;

                    // Kinds not listed here keep whatever InputType the field already had, which
                    // may be left over from an earlier bind.
                    switch( data.response_kind ) {
                        // Phone number
                        case StepResponseKind.Phone:
                            txtInput.InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
                            break;

                        // Text, date, unit, location
                        case StepResponseKind.Text:
                        case StepResponseKind.Date:
                        case StepResponseKind.Unit:
                        case StepResponseKind.Location:
                            txtInput.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationLongMessage | Android.Text.InputTypes.TextFlagAutoCorrect | Android.Text.InputTypes.TextFlagMultiLine;
                            break;
                    }

                    if( data.assignment_meta != null ) {
                        txtInput.Text = data.response_data.response_raw;
                    } else {
                        txtInput.Text = string.Empty;
                    }

                    // Validation runs before the colours are chosen. When it leaves
                    // ui_show_required false the field is shown as valid; otherwise the current
                    // colours are kept.
                    data.ValidateResponse( Container.TalrolioApp );

                    if( !data.ui_show_required ) {
                        MarkValid( true, txtInput, lblText );
                    }
                } finally {
                    _binding = false;
                }
            } );
        }

        /// <summary>
        /// Does nothing on cells that are not editable, so those fields keep their colours. A valid
        /// result sets the label to a dark hex colour and the field to black, an invalid one sets
        /// both to red, and null views are skipped.
        /// </summary>
        protected void MarkValid ( bool valid, EditText textView, TextView label ) {
            ExecuteMethod( "MarkValid", () => {
                if( !_editable ) return;

                if( valid ) {
                    label?.SetTextColor( _ViewExtensions.ConvertHexToColor( "#1A171B" ) );

                    if( textView != null ) {
                        textView.SetTextColor( Android.Graphics.Color.Black );
                    }
                } else {
                    label?.SetTextColor( Android.Graphics.Color.Red );

                    if( textView != null ) {
                        textView.SetTextColor( Android.Graphics.Color.Red );
                    }
                }
            } );
        }

        /// <summary>
        /// Copies the current text into both the display and raw response fields, then
        /// re-validates. It returns true when ui_show_required ends up false, and the same flag
        /// decides the colour.
        /// </summary>
        protected bool PrepareAndValidateText () => ExecuteFunction( "PrepareAndValidateText", () => {
            Data.response_data.response_display =
                txtInput.Text;
            Data.response_data.response_raw =
                txtInput.Text;

            Data.ValidateResponse( Container.TalrolioApp );

            if( Data.ui_show_required ) {
                MarkValid( false, txtInput, lblText );
                return false;
            } else {
                MarkValid( true, txtInput, lblText );
                return true;
            }
        } );

        /// <summary>
        /// Gaining focus clears any red marking. Losing focus validates only for the Phone and Text
        /// kinds, so Date, Unit and Location values are not checked here.
        /// </summary>
        void txtInput_FocusChange ( object sender, Android.Views.View.FocusChangeEventArgs e ) {
            ExecuteMethod( "txtInput_FocusChange", () => {
                if( _binding ) return;

                if( e.HasFocus ) {
                    MarkValid( true, txtInput, lblText );
                } else {
                    switch( Data.response_kind ) {
                        case StepResponseKind.Phone:
                            PrepareAndValidateText();
                            break;
                        case StepResponseKind.Text:
                            PrepareAndValidateText();
                            break;
                    }
                }
            } );
        }

        /// <summary>
        /// For Phone and Text, each change stores the text at once. Here the colour reflects only
        /// emptiness and ValidateResponse is not called: clearing the field to "" marks it red, and
        /// typing one character marks it valid again.
        /// </summary>
        void txtInput_TextChanged ( object sender, Android.Text.TextChangedEventArgs e ) {
            ExecuteMethod( "txtInput_TextChanged", () => {
                if( _binding ) return;

                var txt = e.Text.ToString();
                switch( Data.response_kind ) {
                    // Phone number and text
                    case StepResponseKind.Phone:
                    case StepResponseKind.Text:
                        Data.response_data.response_display = txt;
                        Data.response_data.response_raw = txt;

                        if( !string.IsNullOrEmpty( txt ) ) {
                            MarkValid( true, txtInput, lblText );
                        } else {
                            MarkValid( false, txtInput, lblText );
                        }
                        break;
                }
            } );
        }

    }
}
