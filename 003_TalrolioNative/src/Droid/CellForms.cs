/*
 * Android list cells that render the sections of a form: link buttons, headers, images, text, date
 * and number inputs, choice lists and a submit button. Each cell's BindData fills its views from a
 * FormSection, or a ValuePair for choice rows, after EnsureInitialized has attached event handlers
 * once. Input and choice cells write what the user enters into the question's answer or its
 * options' flags, call Validate on the question, and color labels from the resulting
 * ui_show_required flag. Choice cells host CellFormOption rows in an adapter, and each row reads
 * editability from its parent and can ask it to redraw the whole list. The submit cell moves focus
 * away before submitting so that a pending text entry is committed first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using AndroidX.Fragment.App;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using AndroidX.RecyclerView.Widget;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Color = Android.Graphics.Color;

namespace Talrolio.Native.Droid
{
	/// <summary>
	/// Cell that shows a button whose click opens the section's target as a URL or deep link.
	/// </summary>
	public class CellFormButton : CoreCell<FormSection>
	{
		private BaseActivity _activity;

		public CellFormButton () : base ("CellFormButton")
		{

		}

		public override int ResourceID { get { return Resource.Layout.CellFormButton; } }

		protected Button btnButton
		{ 
			get { return GetControl<Button>(Resource.Id.btnButton); }
		}

		private bool _initialized;

		/// <summary>
		/// BindData can run many times on the same cell, so the flag keeps the click handler from
		/// being attached more than once, which would fire it repeatedly.
		/// </summary>
		private void EnsureInitialized () {
			ExecuteMethod ("EnsureInitialized", () => {
				if(_initialized) {
					return;
				}
				_initialized = true;
				btnButton.Click += btnButton_Click;
			});
		}

		public override void BindData (object owner, Context context, FormSection data) {
			ExecuteMethod ("BindData", () => {
				EnsureInitialized();
				_activity = owner as BaseActivity;
				Data = data;
				btnButton.Text = data.text;
			});
		}

		private void btnButton_Click(object sender, EventArgs e) {
			ExecuteMethod ("btnButton_Click", () => {
				Container.ViewPlatform.OpenUrlOrDeepLink(Data.target);
			});
		}
	}

	/// <summary>
	/// Read-only cell that shows the section text in upper case.
	/// </summary>
	public class CellFormHeader : CoreCell<FormSection>
	{
		public CellFormHeader () : base ("CellFormHeader")
		{

		}

		public override int ResourceID { get { return Resource.Layout.CellFormHeader; } }

		protected TextView lblText
		{ 
			get { return GetControl<TextView>(Resource.Id.lblText); }
		}

		private bool _initialized;

		private void EnsureInitialized () {
			ExecuteMethod ("EnsureInitialized", () => {
				if(_initialized) {
					return;
				}
				_initialized = true;
			});
		}

		public override void BindData (object owner, Context context, FormSection data) {
			ExecuteMethod ("BindData", () => {
				EnsureInitialized();
				Data = data;
				lblText.Text = data.text.ToUpper();
			});
		}
	}

	/// <summary>
	/// Cell that sizes an image container from the asset's dimensions and then loads the image into
	/// it.
	/// </summary>
	public class CellFormImage : CoreCell<FormSection>
	{
		public CellFormImage () : base ("CellFormImage")
		{

		}

		public override int ResourceID { get { return Resource.Layout.CellFormImage; } }

		protected ImageView imgImage
		{ 
			get { return GetControl<ImageView>(Resource.Id.imgImage); }
		}

		protected RelativeLayout vwImageContainer
		{ 
			get { return GetControl<RelativeLayout>(Resource.Id.vwImageContainer); }
		}

		private bool _initialized;
		private Activity _activity;

		private void EnsureInitialized () {
			ExecuteMethod ("EnsureInitialized", () => {
				if(_initialized) {
					return;
				}
				_initialized = true;
			});
		}

		public override void BindData (object owner, Context context, FormSection data) {
			ExecuteMethod ("BindData", () => {
				_activity = context as Activity;
				EnsureInitialized();
				Data = data;
				var defaultHeight = 130;
				var height = defaultHeight;
				// The computed height is cached on the section under the "imageHeight" tag, so
				// later binds of the same section reuse it instead of measuring again.
				if(!Data.TagExists("imageHeight")) {
					// Calculate
					var screenWidth = _activity.GetScreenWidth() - 30;
					var screenHeight = _activity.GetScreenHeight() - 30;
					var size = Size.Empty;

					var dimensions = "";
					if (data.asset != null) {
						dimensions = data.asset.thumb_medium_dimensions;
					}
					// If there is no asset or the dimensions do not parse, the default of 130 is
					// kept and still cached.
					if (CoreUtility.TryParseDimensions(dimensions, out size)) {
						var newHeight = (int)((float)screenWidth * size.Height / size.Width);
						// The height is clamped to the range 100 to the reduced screen height, so
						// very wide or very tall images stay on screen.
						if(newHeight < 100) {
							newHeight = 100;
						}
						if(newHeight > screenHeight) {
							newHeight = screenHeight;
						}
						height = newHeight;
					}
					Data.TagSet("imageHeight", height.ToString());
				}
				else {
					height = Data.TagGetAsInt("imageHeight", defaultHeight);
				}

				vwImageContainer.SetLinearLayoutSize(_activity, height: height);
				vwImageContainer.Parent.RequestLayout();

				// The old bitmap is cleared first so that a rebound cell doesn't show the previous
				// section's image while the new one loads.
				imgImage.SetImageBitmap(null);
				if (data.asset != null) {
					Container.ImageLoader.DisplayImage(data.asset.thumb_medium_url, imgImage, Container.ImageLoaderDefaultOptions);
				}
			});
		}
	}

    /// <summary>
    /// Cell for a free-text, number or date question, whose answer is written back into the
    /// question's answer object.
    /// </summary>
    public class CellFormInput : CoreCell<FormSection>
    {
        public CellFormInput()
            : base("CellFormInput")
        {

        }

        public override int ResourceID { get { return Resource.Layout.CellFormInput; } }

        protected TextView lblText
        {
            get { return GetControl<TextView>(Resource.Id.lblText); }
        }

        protected EditText txtInput
        {
            get { return GetControl<EditText>(Resource.Id.txtInput); }
        }

        private bool _initialized;
		private FormDetailActivity _activity;
		private bool _editable;
		/// <summary>
		/// Set while BindData assigns the input's text and type, so the TextChanged and FocusChange
		/// handlers ignore the events this causes.
		/// </summary>
		private bool _binding;
		private DatePopupExtender _dateExtender;

		private void EnsureInitialized(object owner) {
			ExecuteMethod ("EnsureInitialized", () => {
				if(_initialized) {
					return;
				}
				_initialized = true;
				txtInput.TextChanged += txtInput_TextChanged;
				txtInput.FocusChange += txtInput_FocusChange;
			});
		}

		public override void BindData(object owner, Context context, FormSection data) {
			ExecuteMethod ("BindData", () => {
				try {
					_binding = true;
					EnsureInitialized(owner);
					Data = data;
					_activity = owner as FormDetailActivity;

					// The field is editable only when the form allows editing and this section is
					// not read-only, and MarkValid does nothing when it isn't.
					_editable = _activity.ViewModel.Form.ui_editable && !data.IsReadOnly();
					lblText.Text = data.question.title.Trim();

					txtInput.Enabled = _editable;

					// The previous date extender is passed through DisposeSafe before any new one
					// is built, so a cell rebound to a non-date question, or to a read-only one,
					// does not keep the old date popup.
					_dateExtender = _dateExtender.DisposeSafe();

					switch (data.question.config.kind) {
					case FormOptionKind.Date:
						txtInput.InputType = InputTypes.ClassText;
						if(_editable) {
							_dateExtender = new DatePopupExtender(owner as FragmentActivity, txtInput, OnDateSelected, OnDateFocus);
							_dateExtender.UseCalendar = true;
						}
						break;
					case FormOptionKind.STRING:
						txtInput.InputType = InputTypes.ClassText | InputTypes.TextVariationLongMessage | InputTypes.TextFlagAutoCorrect | InputTypes.TextFlagMultiLine;
						break;
					case FormOptionKind.Text:
						txtInput.InputType = InputTypes.ClassText;
						break;
					case FormOptionKind.Number:
						txtInput.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
						break;
					}

					if (data.question.answer != null) {
						txtInput.Text = data.question.answer.response_display;
					} else {
						txtInput.Text = string.Empty;
					}

					// Only the valid state is applied at bind time, so a required field that is
					// still empty is not shown red until the user edits it or leaves it.
					data.question.Validate(Container.TalrolioApp);

					if(!data.question.ui_show_required) {
						MarkValid(true, txtInput, lblText);
					}
				}
				finally {
					_binding = false;
				}
			});
		}

		/// <summary>
		/// Colors the label and input with the valid hex color and black, or with red when invalid;
		/// either view may be null.
		/// </summary>
		protected void MarkValid(bool valid, EditText textView, TextView label)
		{
			ExecuteMethod ("MarkValid", () => {
				if (_editable == false) {
					return;
				}

				if (valid) {
					if (label != null) {
						label.SetTextColor("#1A171B".ConvertHexToColor());
					}

					if (textView != null) {
						textView.SetTextColor(Color.Black);
					}
				} else {
					if (label != null) {
						label.SetTextColor(Color.Red);
					}

					if (textView != null) {
						textView.SetTextColor(Color.Red);
					}
				}
			});
		}

		/// <summary>
		/// Copies the current text into both the display and raw answer, then revalidates. This
		/// runs when a text, string or number field loses focus.
		/// </summary>
		protected bool PrepareAndValidateText(){
			return ExecuteFunction ("PrepareAndValidateText", ()=>{
				Data.question.answer.response_display = txtInput.Text;
				Data.question.answer.response_raw = txtInput.Text;

				Data.question.Validate(Container.TalrolioApp);

				if (Data.question.ui_show_required) {
					MarkValid(false, txtInput, lblText);
					return false;
				} else {
					MarkValid(true, txtInput, lblText);
					return true;
				}
			});
		}

		protected bool PrepareAndValidateDate(){
			return ExecuteFunction ("PrepareAndValidateDate", ()=>{
				// If no date has been picked, GetValueOrDefault yields the default DateTime. The
				// raw answer uses the sortable "s" format and the display uses the "MMM d, yyyy"
				// format, which is also written back into the input.
				var dateTime = _dateExtender.LastPicked.GetValueOrDefault().ToDateTimeZoneSafe();
				Data.question.answer.response_date = dateTime;
				Data.question.answer.response_raw = dateTime.ToString("s");
				Data.question.answer.response_display = dateTime.ToString("MMM d, yyyy");
				txtInput.Text = Data.question.answer.response_display;

				Data.question.Validate(Container.TalrolioApp);

				if (Data.question.ui_show_required) {
					MarkValid(false, txtInput, lblText);
					return false;
				} else {
					MarkValid(true, txtInput, lblText);
					return true;
				}
			});
		}

		private void OnDateFocus(bool focus) {
			ExecuteMethod ("OnDateFocus", () => {
				if (focus) {
					MarkValid(true, txtInput, lblText);
				}
			});
		}

		/// <summary>
		/// Focus is cleared before the answer is saved and validated.
		/// </summary>
		private void OnDateSelected(System.DateTime dateTime) {
			ExecuteMethod ("OnDateSelected", () => {
				txtInput.ClearFocus();
				PrepareAndValidateDate();
			});
		}

		private void txtInput_FocusChange(object sender, View.FocusChangeEventArgs e) {
			ExecuteMethod ("txtInput_FocusChange", () => {
				if (_binding == true) {
					return;
				}

				// Gaining focus clears any red marking. Losing focus commits the answer, but Date
				// questions are committed through OnDateSelected instead.
				if (e.HasFocus) {
					MarkValid(true, txtInput, lblText);
				} else {
					switch (Data.question.config.kind) {
					case FormOptionKind.Text:
					case FormOptionKind.STRING:
					case FormOptionKind.Number:
						PrepareAndValidateText();
						break;
					}
				}
			});
		}

		/// <summary>
		/// Only the color is updated while typing, from whether the text is empty; the answer
		/// itself is not written until focus is lost.
		/// </summary>
		private void txtInput_TextChanged(object sender, Android.Text.TextChangedEventArgs e) {
			ExecuteMethod ("txtInput_TextChanged", () => {
				if (_binding) {
					return;
				}

				var text = e.Text.ToString ();

				switch (Data.question.config.kind) {
				case FormOptionKind.Text:
				case FormOptionKind.STRING:
				case FormOptionKind.Number:
					if (!string.IsNullOrEmpty (text)) {
						MarkValid (true, txtInput, lblText);
					} else {
						MarkValid (false, txtInput, lblText);
					}
					break;
				}
			});
		}
    }

    /// <summary>
    /// Cell for a single- or multiple-choice question, listing its options through an adapter of
    /// CellFormOption rows.
    /// </summary>
    public class CellFormChoice : CoreCell<FormSection>
    {
        public CellFormChoice()
            : base("CellFormChoice")
        {

        }

        public override int ResourceID { get { return Resource.Layout.CellFormChoice; } }

        protected TextView lblText
        {
            get { return GetControl<TextView>(Resource.Id.lblText); }
        }

        private ListView tblChoices
        {
            get { return GetControl<ListView>(Resource.Id.tblChoices); }
        }

        /// <summary>
        /// Public because each option row copies it during its own BindData to decide whether it
        /// may be toggled.
        /// </summary>
        public bool Editable { get; set; }

        private bool _initialized;
		private CoreArrayAdapter<ValuePair, CellFormOption> _adapter;
		private FormDetailActivity _activity;

		private void EnsureInitialized () {
			ExecuteMethod ("EnsureInitialized", () => {
				if(_initialized) {
					return;
				}
				_initialized = true;
			});
		}

		/// <summary>
		/// Called by an option row after a single-choice toggle, so every row redraws its selected
		/// or open marker and the label color is refreshed.
		/// </summary>
		public void ReBindOptions() {
			ExecuteMethod ("ReBindOptions", () => {
				MarkValid(!Data.question.ui_show_required, lblText);

				_adapter.NotifyDataSetChanged();
				tblChoices.Adapter = _adapter;
			});
		}

		public override void BindData (object owner, Context context, FormSection data) {
			ExecuteMethod ("BindData", () => {
				EnsureInitialized();
				Data = data;
				_activity = owner as FormDetailActivity;

				Editable = _activity.ViewModel.Form.ui_editable && !data.IsReadOnly();

				MarkValid(!data.question.ui_show_required, lblText);

				lblText.Text = data.question.title.Trim();

				// Each option's item_id is set to its position in the list, overwriting any
				// earlier value.
				for (int i = 0; i < data.question.config.options.Count; i++) {
					data.question.config.options [i].item_id = i;
				}

				// The adapter is created once, with this cell passed as the owner of its rows, and
				// on later binds it is refilled with the new section's options.
				if(_adapter == null) {
					_adapter = new CoreArrayAdapter<Talrolio.SDK.Models.ValuePair, CellFormOption>(this, owner as Activity, data.question.config.options);
					tblChoices.Adapter = _adapter;
				}
				else {
					_adapter.ReplaceData(data.question.config.options);
					_adapter.NotifyDataSetChanged();
					tblChoices.Adapter = _adapter;
				}

				_adapter.ExpandToWrapContent(tblChoices, data);
			});
		}

        public void OnOptionSelectedChanged(ValuePair option)
        {
			ExecuteMethod ("OnOptionSelectedChanged", () => {
				// For a single-choice question, selecting an option clears every other selected
				// option whose value differs, and the list is refreshed only if something was
				// cleared.
				if (option.ui_selected && Data.question.config.kind == FormOptionKind.SingleChoice) {
					var changed = false;

					foreach (var item in Data.question.config.options) {
						if (item.value != option.value && item.ui_selected == true) {
							changed = true;
							item.ui_selected = false;
						}
					}

					if (changed) {
						_adapter.ReplaceData(Data.question.config.options);
						_adapter.NotifyDataSetChanged();
					}
				}

				PrepareAndValidate();
			});
        }

        protected bool PrepareAndValidate()
        {
			return ExecuteFunction ("PrepareAndValidate", ()=>{
	            Data.question.Validate(Container.TalrolioApp);

				if (Data.question.ui_show_required) {
					MarkValid(false, lblText);
					return false;
				} else {
					MarkValid(true, lblText);
					return true;
				}
			});
        }

		/// <summary>
		/// Public overload used by option rows to color the question's label after they validate.
		/// </summary>
		public void MarkValid(bool valid) {
			MarkValid(valid, lblText);
		}

		protected void MarkValid(bool valid, TextView label) {
			ExecuteMethod ("MarkValid", () => {
				if (Editable == false) {
					return;
				}

				if (valid) {
					if (label != null) {
						label.SetTextColor("#1A171B".ConvertHexToColor());
					}
				} else {
					if (label != null) {
						label.SetTextColor(Color.Red);
					}
				}
			});
		}
    }

    /// <summary>
    /// One row of a choice list. Its owner must be the CellFormChoice that hosts it, which supplies
    /// the section and editability, and "other" rows also show a text box for a typed value.
    /// </summary>
    public class CellFormOption : CoreCell<ValuePair>
    {
		/// <summary>
		/// Four marker strings, one for each pair of selected or open and checkbox or radio;
		/// checkbox markers are used only for MultipleChoice questions.
		/// </summary>
		private const string RADIO_OPEN = "\uF1DB";
		private const string RADIO_SELECTED = "\uF111";
		private const string CHECK_OPEN = "\uF096";
		private const string CHECK_SELECTED = "\uF046";

        public CellFormOption()
            : base("CellFormOption")
        {

        }

        public override int ResourceID { get { return Resource.Layout.CellFormOption; } }

        protected TextView lblText
        {
            get { return GetControl<TextView>(Resource.Id.lblText); }
        }

        protected TextView lblCheck
        {
            get { return GetControl<TextView>(Resource.Id.lblCheck); }
        }

        protected EditText txtOther
        {
            get { return GetControl<EditText>(Resource.Id.txtInput); }
        }

		public object Owner { get; set; }

		private bool _initialized;
		private CellFormChoice _parentCell;
		private FormSection _section;

		private void EnsureInitialized () {
			ExecuteMethod ("EnsureInitialized", () => {
				if(_initialized) {
					return;
				}
				_initialized = true;
				lblCheck.Click += lblCheck_Click;
				// Tapping the option text toggles the row in the same way as tapping its marker.
				lblText.Click += lblCheck_Click;
				txtOther.TextChanged += txtOther_TextChanged;
				txtOther.FocusChange += txtOther_FocusChange;
				txtOther.Hint = Container.TalrolioApp.GetLocalizedText(I18NToken.SDK_OPTION_ENTER_TEXT, "Enter Text");
			});
		}

		private bool _editable;
		private bool _binding;

		public override void BindData (object owner, Context context, ValuePair data) {
			ExecuteMethod ("BindData", () => {
				try {
					_binding = true;
					EnsureInitialized();
					Data = data;
					Owner = owner;
					_parentCell = owner as CellFormChoice;
					_section = _parentCell.Data;
					_editable = _parentCell.Editable;
					txtOther.Enabled = _editable;
					// The text box is shown only for an "other" option, where it holds the
					// option's value. Other rows hide it, empty it and are marked valid.
					if (data.ui_other) {
						txtOther.SetGone(false);
						txtOther.Text = data.value;
						MarkValid(!_section.question.ui_show_required, lblText);
					} else {
						txtOther.SetGone(true);
						txtOther.Text = string.Empty;
						MarkValid(true, lblText);
					}

					if (data.ui_selected) {
						if(_section.question.config.kind == FormOptionKind.MultipleChoice) {
							lblCheck.Text = CHECK_SELECTED;
						}
						else {
							lblCheck.Text = RADIO_SELECTED;
						}
					} else {
						if(_section.question.config.kind == FormOptionKind.MultipleChoice) {
							lblCheck.Text = CHECK_OPEN;
						}
						else {
							lblCheck.Text = RADIO_OPEN;
						}
					}

					lblText.Text = data.name.Trim();
				}
				finally {
					_binding = false;
				}
			});
		}

		/// <summary>
		/// For an "other" option the typed text becomes the option value before ApplyChoices and
		/// Validate run. Both this row's label and the parent's label are then colored from the
		/// result.
		/// </summary>
		protected bool PrepareAndValidateChoices(){
			return ExecuteFunction ("PrepareAndValidateChoices", ()=>{
				if (Data.ui_other == true) {
					Data.value = txtOther.Text;
				}

				_section.question.ApplyChoices();

				_section.question.Validate(Container.TalrolioApp);

				if (_section.question.ui_show_required) {
					MarkValid(false, lblText);
					_parentCell.MarkValid(false);
					return false;
				} else {
					MarkValid(true, lblText);
					_parentCell.MarkValid(true);
					return true;
				}
			});
		}

		private void ToggleChecked() {
			ExecuteMethod ("ToggleChecked", () => {
				if (_editable) {
					// Toggling flips the flag, so tapping an already selected radio option clears
					// it and leaves the question with no selection.
					Data.ui_selected = !Data.ui_selected;

					if (_section.question.config.kind == FormOptionKind.SingleChoice) {
						// Other options are cleared by reference here, unlike the value comparison
						// in CellFormChoice.OnOptionSelectedChanged.
						foreach (var item in _section.question.config.options) {
							if (item != Data) {
								item.ui_selected = false;
							}
						}

						PrepareAndValidateChoices();

						if (Data.ui_other) {
							txtOther.RequestFocus();
						}
							
						// A single-choice change affects other rows, so the parent redraws the
						// whole list.
						_parentCell.ReBindOptions();

					} else {
						PrepareAndValidateChoices();
						// A multiple-choice change affects only this row, so only this row is
						// rebound to update its marker.
						BindData(Owner, Context, Data);

						if (Data.ui_other && Data.ui_selected) {
							txtOther.RequestFocus();
						}
					}
				}
			});
		}

        protected void MarkValid(bool valid, TextView label)
        {
			ExecuteMethod ("MarkValid", () => {
				if (_editable == false) {
					return;
				}

				if (valid) {
					if (label != null) {
						label.SetTextColor("#1A171B".ConvertHexToColor());
					}

					// The marker is colored along with the label, so an invalid question shows its
					// markers in red too.
					lblCheck.SetTextColor("#1A171B".ConvertHexToColor());
				} else {
					if (label != null) {
						label.SetTextColor(Color.Red);
					}

					lblCheck.SetTextColor(Color.Red);
				}
			});
        }

        private void lblCheck_Click(object sender, EventArgs e)
        {
			ToggleChecked();
        }

		private void txtOther_FocusChange(object sender, View.FocusChangeEventArgs e) {
			ExecuteMethod ("txtOther_FocusChange", () =>{
				if (_binding == true) {
					return;
				}

				// Focusing the text box of an unselected "other" option selects it first, so
				// typing implies choosing it. Leaving the box commits the typed value.
				if (e.HasFocus) {
					if(!Data.ui_selected) {
						ToggleChecked();
					}

					MarkValid(true, lblText);
				} else {
					PrepareAndValidateChoices();
				}
			});
		}

        private void txtOther_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
			ExecuteMethod ("txtOther_TextChanged", () => {
				if (_binding) {
					return;
				}

				var text = e.Text.ToString ();

				if (!string.IsNullOrEmpty (text)) {
					MarkValid (true, lblText);

				} else {
					MarkValid (false, lblText);
				}
			});
        }
    }

    /// <summary>
    /// Cell holding the form's submit button.
    /// </summary>
    public class CellFormSubmit : CoreCell<FormSection>
    {
        public CellFormSubmit()
            : base("CellFormSubmit")
        {

        }

        public override int ResourceID { get { return Resource.Layout.CellFormSubmit; } }

        protected Button btnSubmit
        {
            get { return GetControl<Button>(Resource.Id.btnSubmit); }
        }

        protected LinearLayout vwDummy
        {
            get { return GetControl<LinearLayout>(Resource.Id.vwDummy); }
        }

        private bool _initialized;
		private FormDetailActivity _activity;

		private void EnsureInitialized () {
			ExecuteMethod ("EnsureInitialized", () => {
				if(_initialized) {
					return;
				}
				_initialized = true;
				btnSubmit.Click += btnSubmit_Click;
			});
		}

		public override void BindData (object owner, Context context, FormSection data) {
			ExecuteMethod ("BindData", () => {
				EnsureInitialized();
				Data = data;
				_activity = owner as FormDetailActivity;

				btnSubmit.Text = data.text.Trim();
			});
		}

		private void btnSubmit_Click(object sender, EventArgs e)
        {
			ExecuteMethod ("btnSubmit_Click", () => {
				_activity.HideKeyboard();
				// Moving focus to the dummy view makes any focused input lose focus. Its
				// FocusChange handler then saves the text into the answer before SubmitForm runs.
				vwDummy.RequestFocus();
				_activity.SubmitForm();
			});
        }
    }
}
