/*
 * Shows a one-field text editor in an AppCompat alert dialog and reports the entered value through
 * callbacks held in a DialogInfo. Show inflates the layout, fills the controls from the info,
 * hooks the text, button and dismiss handlers, and opens the dialog. Update runs the optional
 * validator, then the optional async OnValueChanged behind a progress overlay, and closes the
 * dialog only when both pass; Cancel just closes it. Dismissal clears Info, so a new Show call is
 * needed before the instance is used again.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Talrolio.SDK;

namespace Talrolio.Native.Droid
{
    public class MultiLineTextEditorDialog : BaseDialog
    {
        #region Control Initializiation

        /// <summary>
        /// Created in each Show call. DoUpdate and the cancel handler dismiss this instance, so
        /// neither may run before Show.
        /// </summary>
        AndroidX.AppCompat.App.AlertDialog _alertDialog;

        protected EditText txtText { get { return this.GetControl<EditText>(Resource.Id.note_editor_txtText); } }
        protected TextView lblValidation { get { return this.GetControl<TextView>(Resource.Id.note_editor_lblValidation); } }
        protected TextView lblTitle { get { return this.GetControl<TextView>(Resource.Id.note_editor_lblTitle); } }
        protected Button btnCancel { get { return this.GetControl<Button>(Resource.Id.note_editor_btnCancel); } }
        protected Button btnUpdate { get { return this.GetControl<Button>(Resource.Id.note_editor_btnUpdate); } } 

        public DialogInfo Info { get; set; }

 
        /// <summary>
        /// Everything the caller supplies for one showing: the texts, the input type, two optional
        /// callbacks, and an opaque State that is passed back unchanged to OnValueChanged.
        /// </summary>
        public class DialogInfo
        {
            public string InitialValue { get; set; }
            public string Title { get; set; }
            public Android.Text.InputTypes InputType { get; set; }
            public string UpdateText { get; set; }
            public string CancelText { get; set; }

            public object State { get; set; }

            public Func<object, string, Task<SDK.ActionResult>> OnValueChanged { get; set; }

            /// <summary>
            /// Receives the current text and returns an error message, or null or empty when the
            /// value is acceptable.
            /// </summary>
            public Func<String, String> ValidateMethod { get; set; }

        }

        public void Show(DialogInfo info)
        {

            this.ExecuteMethod(nameof(Show), () =>
            {
                var alertDialogBuilder = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity, Resource.Style.Dialog_Faction);

                // View is assigned before the controls are filled, and the same view is later
                // handed to the builder.
                View = Activity.LayoutInflater.Inflate(Resource.Layout.view_multilinetexteditordialog, null);




                this.Info = info;

                txtText.Text = this.Info.InitialValue;
                // The validation text starts hidden and empty; it appears only when DoUpdate gets
                // a message from ValidateMethod.
                lblValidation.SetHidden(true);
                lblValidation.Text = string.Empty;
                lblTitle.Text = this.Info.Title;
                txtText.InputType = this.Info.InputType;
                this.btnCancel.Text = this.Info.CancelText;
                this.btnUpdate.Text = this.Info.UpdateText;



                this.txtText.TextChanged += this.txtText_TextChanged;

                this.btnUpdate.Click += this.btnUpdate_Click;
                this.btnCancel.Click += this.btnCancel_Click;

                this._alertDialog = alertDialogBuilder.SetView(View).Create();


                this._alertDialog.DismissEvent += this._alertDialog_DismissEvent;

                this._alertDialog.Show();


            }, (Action<Exception>)null, logOnError: false);
        }

        protected void DoUpdate()
        {
            this.ExecuteMethodAsync(nameof(this.DoUpdate), async () =>
            {
                this.HideKeyboard();

                if (this.Info.ValidateMethod != null)
                {
                    // Example: a validator that returns "Required" for an empty string shows
                    // "Required" under the field and keeps the dialog open; returning null or ""
                    // lets the update go on.
                    var message = this.Info.ValidateMethod(GetValue());
                    if (!string.IsNullOrEmpty(message))
                    {
                        this.lblValidation.Text = message;
                        this.lblValidation.SetHidden(false);
                        return;
                    }
                }

                // Starts true, so a dialog with no OnValueChanged closes right after validation
                // passes.
                var success = true;
                if (Info.OnValueChanged != null)
                {
                    try
                    {
                        HUD.Show(Activity, Container.TalrolioApp.GetLocalizedText(I18NToken.Generic_Updating, "Updating.."));

                        // State and the current text go to the caller; the progress overlay is
                        // dismissed once the awaited task finishes.
                        var result = await Info.OnValueChanged(Info.State, GetValue());
                        HUD.Dismiss();
                        if (!result.IsSuccess())
                        {
                            success = false;
                            // A failed result shows an error built from its message, with "Error
                            // Processing Request" given as the default, and leaves the dialog open
                            // for another try.
                            HUD.ShowErrorWithStatus(Activity, result.GetMessage("Error Processing Request"), 2400);
                        }
                        else
                        {
                            success = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception from the callback also keeps the dialog open, with the
                        // exception's message shown.
                        HUD.ShowErrorWithStatus(Activity, ex.Message, 2400);
                        success = false;
                    }
                }

                if (success)
                {
                    this._alertDialog.Dismiss();



                }

            }, null, logOnError: false);
        }

        /// <summary>
        /// Returns the edited text while the control is available, otherwise the initial value from
        /// Info, otherwise an empty string.
        /// </summary>
        public string GetValue()
        {
            return this.ExecuteFunction(nameof(GetValue), () =>
            {
                if (this.txtText != null)
                {
                    return this.txtText.Text;
                }
                else
                {
                    if (Info != null)
                    {
                        return Info.InitialValue;
                    }
                }

                return string.Empty;
            }, null, logOnError: false);
        }
        #endregion



        #region Event Handlers


        void btnUpdate_Click(object sender, EventArgs e)
        {
            this.ExecuteMethod(nameof(this.btnUpdate_Click), () =>
            {
                this.DoUpdate();
            }, (Action<Exception>)null, logOnError: false);
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.ExecuteMethod(nameof(this.btnCancel_Click), () =>
            {
                this._alertDialog.Dismiss();

            }, (Action<Exception>)null, logOnError: false);
        }

        void _alertDialog_DismissEvent(object sender, EventArgs e)
        {

            this.ExecuteMethod(nameof(this._alertDialog_DismissEvent), () =>
            {
                // Info is dropped on dismiss, so DoUpdate must not run after the dialog closes.
                this.Info = null;


                this.ClearControlReferences();

            }, (Action<Exception>)null, logOnError: false);
        }

        void txtText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            this.ExecuteMethod(nameof(this.txtText_TextChanged), () =>
            {
                // Any edit hides a shown validation message until the next update attempt.
                this.lblValidation.SetHidden(true);
            }, (Action<Exception>)null, logOnError: false);
        }
        #endregion


        public MultiLineTextEditorDialog(Activity activity) : base(nameof(MultiLineTextEditorDialog), activity) { }

    }
}
