/*
 * Shows one public-profile field as a name and value row, and lets the user edit it when the
 * profile is their own. Tapping Edit runs DoEdit, which takes the field type from principal_field
 * or profile_field and opens the matching editor dialog or date picker. The editor returns through
 * Date_Changed, Bool_Changed, Decimal_Changed or Text_Changed, with the bound PublicProfileData as
 * state. That callback writes the new raw, display and typed values, sends the object to the
 * activity's ViewModel.UpdateField and, on success, rebinds the cell to show the new value.
 */
using System;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BetterPickers.CalendarDatePickers;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Java.Lang;
using System.Linq;
using Object = Java.Lang.Object;

namespace Talrolio.Native.Droid
{
	public class CellPublicProfileField : CoreCell<PublicProfileData>
	{
		public CellPublicProfileField() : base( "CellPublicProfileField" )
		{
		}

		private bool _initialized = false;
		public override int ResourceID => Resource.Layout.cell_publicprofile_field;
		/// <summary>
		/// Set from the owner on each bind. Every editor uses it for dialog texts, the fragment
		/// manager and UpdateField.
		/// </summary>
		private PublicProfileActivity _activity;
		/// <summary>
		/// Holds the Data that was bound when the date picker opened. OnDatePicker_Changed drops
		/// the result if the cell has since been rebound to another item.
		/// </summary>
		private PublicProfileData _editingData;
		/// <summary>
		/// Keeps a reference to the last editor dialog opened from this cell.
		/// </summary>
		private BaseDialog _dialog;
		
		protected TextView txtValue => GetControl<TextView>( Resource.Id.txtValue );
		protected TextView lblName => GetControl<TextView>( Resource.Id.lblName );
		protected TextView lblEdit => GetControl<TextView>( Resource.Id.lblEdit );

		private void EnsureInitialized()
		{
			ExecuteMethod( nameof ( EnsureInitialized ), () =>
			{
				if ( _initialized )
					return;
				_initialized = true;
				// Runs once per cell instance, so the colour and the click handler are not applied
				// again on each rebind.
				lblEdit.SetTextColor( CoreAssumptions.COLOR_Inactive.ConvertHexToColor() );
				lblEdit.Click += lblEdit_Click;
			} );
		}

		public override void BindData( object owner, Context context, PublicProfileData data )
		{
			// Runs on the main thread because editor callbacks rebind the cell after an awaited
			// update.
			ExecuteMethodOnMainThread( nameof ( BindData ), () =>
			{
				EnsureInitialized();
				_activity = owner as PublicProfileActivity;
				this.Context = context;
				this.Data = data;
				lblName.Text = data.name;
				txtValue.Text = data.data_display;
				// The Edit label is hidden when the profile in the activity's route belongs to a
				// different account than the current one, so only the owner gets an editor.
				lblEdit.SetGone( _activity.Route.account.account_id != this.Container.TalrolioApp.CurrentAccount.account_id );
			} );
		}

		protected void DoEdit()
		{
			ExecuteMethod( nameof ( DoEdit ), () =>
			{
				// Defaults to a Text editor with an empty prompt when neither field definition is
				// present.
				FieldType type = FieldType.Text;
				string name = string.Empty;
				FieldConfig config = null;
				if ( Data.profile_field != null )
				{
					type = Data.profile_field.field_type;
					name = Data.profile_field.name;
					config = Data.profile_field.config;
				}

				// Checked after profile_field, so when both are set, principal_field's type, name
				// and config win.
				if ( Data.principal_field != null )
				{
					type = Data.principal_field.field_type;
					name = Data.principal_field.name;
					config = Data.principal_field.config;
				}

				// A field type not listed here opens no editor.
				switch ( type )
				{
					case FieldType.Date:
						DoEditDate( name );
						break;
					case FieldType.DropDown:
						DoEditDropDown( name, config );
						break;
					case FieldType.Email:
						DoEditEmail( name );
						break;
					case FieldType.Number:
						DoEditDecimal( name );
						break;
					case FieldType.Phone:
						DoEditPhone( name );
						break;
					case FieldType.Text:
						DoEditText( name );
						break;
					case FieldType.YesNo:
						DoEditBool( name );
						break;
				}
			} );
		}

		protected void DoEditDate( string prompt )
		{
			ExecuteMethod( "DoEditDateOnly", () =>
			{
				_invokeTime = false;
				_editingData = this.Data;
				DateTime initial = DateTime.Today;
				// Only the calendar date of data_date is used, as local midnight; without a stored
				// date the picker opens on today.
				if ( this.Data.data_date != null )
					initial = new DateTime( this.Data.data_date.Value.Date.Year, this.Data.data_date.Value.Date.Month, this.Data.data_date.Value.Date.Day, 0, 0, 0, DateTimeKind.Local );
				_handler = new DateSetHandler { Action = OnDatePicker_Changed };
				// The picker takes a zero-based month, so March (3) is passed as 2.
				// OnDatePicker_Changed adds the 1 back.
				CalendarDatePickerDialog dialog = CalendarDatePickerDialog.NewInstance( _handler, initial.Year, initial.Month - 1, initial.Day );
				dialog.Show( _activity.SupportFragmentManager, "" );
			} );
		}

		protected void OnDatePicker_Changed( int reference, int year, int month, int day )
		{
			ExecuteMethod( "Date_Changed", () =>
			{
				var state = this.Data;
				if ( _editingData != state )
					return;
				// The picker's zero-based month becomes one-based again: a pick of year 2020,
				// month 2, day 5 gives 5 March 2020 at midnight, stored with UTC kind.
				DateTime newDate = new DateTime( year, month + 1, day, 0, 0, 0, 0, DateTimeKind.Utc );
				Date_Changed( _editingData, newDate );
			} );
		}

		protected void DoEditPhone( string prompt )
		{
			ExecuteMethod( nameof ( DoEditPhone ), () =>
			{
				// State carries the bound item into Text_Changed, which writes the new value to
				// that object rather than to whatever the cell shows later.
				SingleLineTextEditorDialog.DialogInfo info = new SingleLineTextEditorDialog.DialogInfo
				{
					Title = prompt,
					CancelText = this._activity.ViewModel.Text_General_Cancel,
					UpdateText = this._activity.ViewModel.Text_General_Update,
					InitialValue = Data.data_raw,
					InputType = Android.Text.InputTypes.ClassPhone,
					State = Data,
					OnValueChanged = Text_Changed
				};
				SingleLineTextEditorDialog dialog = new SingleLineTextEditorDialog( _activity );
				_dialog = dialog;
				dialog.Show( info );
			} );
		}

		protected void DoEditEmail( string prompt )
		{
			ExecuteMethod( nameof ( DoEditEmail ), () =>
			{
				SingleLineTextEditorDialog.DialogInfo info = new SingleLineTextEditorDialog.DialogInfo
				{
					Title = prompt,
					CancelText = this._activity.ViewModel.Text_General_Cancel,
					UpdateText = this._activity.ViewModel.Text_General_Update,
					InitialValue = Data.data_raw,
					InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextFlagAutoCorrect,
					State = Data,
					OnValueChanged = Text_Changed,
					ValidateMethod = ValidateEmail
				};
				SingleLineTextEditorDialog dialog = new SingleLineTextEditorDialog( _activity );
				_dialog = dialog;
				dialog.Show( info );
			} );
		}

		protected void DoEditDropDown( string prompt, FieldConfig config )
		{
			ExecuteMethod( nameof ( DoEditDropDown ), () =>
			{
				SingleLineTextEditorDialog.DialogInfo info = new SingleLineTextEditorDialog.DialogInfo
				{
					Title = prompt,
					CancelText = this._activity.ViewModel.Text_General_Cancel,
					UpdateText = this._activity.ViewModel.Text_General_Update,
					InitialValue = Data.data_raw,
					InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextFlagAutoCorrect,
					State = Data,
					OnValueChanged = Text_Changed,
				};
				// Choices are copied into a new list for the dialog. This reads config.choices, so
				// a drop-down field is expected to carry a config.
				info.DropDownItems = new System.Collections.Generic.List<IDPair>( config.choices );
				SingleLineTextEditorDialog dialog = new SingleLineTextEditorDialog( _activity );
				_dialog = dialog;
				dialog.Show( info );
			} );
		}

		/// <summary>
		/// Returning an empty string means the value is accepted, so an empty entry passes.
		/// Otherwise the localized invalid-email text is returned as the error.
		/// </summary>
		protected string ValidateEmail( string value )
		{
			if ( string.IsNullOrEmpty( value ) )
				return string.Empty;
			string error = "";
			if ( Utility.IsValidEmail( value, ref error ) )
				return string.Empty;
			return _activity.ViewModel.Text_InvalidEmail;
		}

		protected string ValidateDecimal( string value )
		{
			if ( string.IsNullOrEmpty( value ) )
				return string.Empty;
			// NumberStyles.Any with a null provider parses with the current culture and allows
			// signs, thousands separators and currency symbols. In an en-US culture, "$1,234.50"
			// passes.
			if ( decimal.TryParse( value, System.Globalization.NumberStyles.Any, null, out var result ) )
				return string.Empty;
			return _activity.ViewModel.Text_InvalidNumber;
		}

		protected void DoEditDecimal( string prompt )
		{
			ExecuteMethod( nameof ( DoEditDecimal ), () =>
			{
				SingleLineTextEditorDialog.DialogInfo info = new SingleLineTextEditorDialog.DialogInfo
				{
					Title = prompt,
					CancelText = this._activity.ViewModel.Text_General_Cancel,
					UpdateText = this._activity.ViewModel.Text_General_Update,
					InitialValue = string.Empty,
					InputType = Android.Text.InputTypes.NumberFlagDecimal,
					State = Data,
					OnValueChanged = Decimal_Changed,
					ValidateMethod = ValidateDecimal
				};
				if ( Data.data_number != null )
				{
					info.InitialValue = Data.data_number.Value.ToString();
				}
				
				SingleLineTextEditorDialog dialog = new SingleLineTextEditorDialog( _activity );
				_dialog = dialog;
				dialog.Show( info );
			} );
		}

		protected void DoEditText( string prompt )
		{
			ExecuteMethod( nameof ( DoEditText ), () =>
			{
				MultiLineTextEditorDialog.DialogInfo info = new MultiLineTextEditorDialog.DialogInfo()
				{
					Title = prompt,
					CancelText = this._activity.ViewModel.Text_General_Cancel,
					UpdateText = this._activity.ViewModel.Text_General_Update,
					InitialValue = Data.data_raw,
					InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationLongMessage |
					            Android.Text.InputTypes.TextFlagAutoCorrect | Android.Text.InputTypes.TextFlagMultiLine,
					State = Data,
					OnValueChanged = Text_Changed
				};
				MultiLineTextEditorDialog dialog = new MultiLineTextEditorDialog( _activity );
				_dialog = dialog;
				dialog.Show( info );
			} );
		}

		protected void DoEditBool( string prompt )
		{
			ExecuteMethod( nameof ( DoEditBool ), () =>
			{
				YesNoEditorDialog.DialogInfo info = new YesNoEditorDialog.DialogInfo()
				{
					Title = prompt,
					CancelText = this._activity.ViewModel.Text_General_Cancel,
					UpdateText = this._activity.ViewModel.Text_General_Update,
					TrueText = this._activity.ViewModel.Text_Yes,
					FalseText = this._activity.ViewModel.Text_No,
					State = Data,
					OnValueChanged = Bool_Changed
				};
				// When data_bool is null, Value keeps the DialogInfo default.
				if ( Data.data_bool != null )
					info.Value = Data.data_bool.Value;

				YesNoEditorDialog dialog = new YesNoEditorDialog( _activity );
				_dialog = dialog;
				dialog.Show( info );
			} );
		}

		/// <summary>
		/// Sets the date-type values on the state object before the update call is made. After a
		/// successful UpdateField, the cell is rebound from Data so the label shows the new value.
		/// Any exception becomes a failed ActionResult carrying its message.
		/// </summary>
		protected Task<ActionResult> Date_Changed( object state, DateTime newDateUTC )
		{
			return ExecuteFunctionAsync<ActionResult>( nameof ( Date_Changed ), async () =>
			{
				PublicProfileData data = state as PublicProfileData;
				try
				{
					FieldType type = FieldType.Text;
					FieldConfig config;
					if ( Data.profile_field != null )
					{
						type = Data.profile_field.field_type;
						config = Data.profile_field.config;
					}

					if ( Data.principal_field != null )
					{
						type = Data.principal_field.field_type;
						config = Data.principal_field.config;
					}

					data.data_date = newDateUTC;
					// Raw and display both use month/day/year with two-digit month and day, for
					// example "03/05/2020".
					data.data_raw = newDateUTC.ToString( "MM/dd/yyyy" );
					data.data_display = newDateUTC.ToString( "MM/dd/yyyy" );
					var result = await _activity.ViewModel.UpdateField( data );
					if ( result.IsSuccess() )
					{
						this.BindData( _activity, this.Context, this.Data );
					}

					return result;
				}
				catch ( System.Exception ex )
				{
					return new ActionResult { success = false, message = ex.Message };
				}
			} );
		}

		protected Task<ActionResult> Bool_Changed( object state, bool newValue )
		{
			return ExecuteFunctionAsync<ActionResult>( nameof ( Bool_Changed ), async () =>
			{
				PublicProfileData data = state as PublicProfileData;
				try
				{
					FieldType type = FieldType.Text;
					FieldConfig config;
					if ( Data.profile_field != null )
					{
						type = Data.profile_field.field_type;
						config = Data.profile_field.config;
					}

					if ( Data.principal_field != null )
					{
						type = Data.principal_field.field_type;
						config = Data.principal_field.config;
					}

					data.data_bool = newValue;
					// Stores "1" or "0" as the raw value and "Yes" or "No" as the displayed text.
					data.data_raw = newValue ? "1" : "0";
					data.data_display = newValue ? "Yes" : "No";
					var result = await _activity.ViewModel.UpdateField( data );
					if ( result.IsSuccess() )
					{
						this.BindData( _activity, this.Context, this.Data );
					}

					return result;
				}
				catch ( System.Exception ex )
				{
					return new ActionResult { success = false, message = ex.Message };
				}
			} );
		}

		protected Task<ActionResult> Decimal_Changed( object state, string newValue )
		{
			return ExecuteFunctionAsync<ActionResult>( nameof ( Decimal_Changed ), async () =>
			{
				PublicProfileData data = state as PublicProfileData;
				try
				{
					FieldType type = FieldType.Text;
					FieldConfig config;
					if ( Data.profile_field != null )
					{
						type = Data.profile_field.field_type;
						config = Data.profile_field.config;
					}

					if ( Data.principal_field != null )
					{
						type = Data.principal_field.field_type;
						config = Data.principal_field.config;
					}

					decimal _parsed = 0;
					// The TryParse result is not checked, so text that fails to parse stores 0.
					// Valid input keeps its scale: "1,234.50" in an en-US culture becomes 1234.50
					// and is shown as "1234.50".
					decimal.TryParse( newValue, System.Globalization.NumberStyles.Any, null, out _parsed );
					data.data_number = _parsed;
					data.data_raw = _parsed.ToString();
					data.data_display = _parsed.ToString();
					var result = await _activity.ViewModel.UpdateField( data );
					if ( result.IsSuccess() )
					{
						this.BindData( _activity, this.Context, this.Data );
					}

					return result;
				}
				catch ( System.Exception ex )
				{
					return new ActionResult { success = false, message = ex.Message };
				}
			} );
		}

		protected Task<ActionResult> Text_Changed( object state, string newValue )
		{
			return ExecuteFunctionAsync<ActionResult>( nameof ( Text_Changed ), async () =>
			{
				PublicProfileData data = state as PublicProfileData;
				try
				{
					FieldType type = FieldType.Text;
					FieldConfig config = null;
					if ( Data.profile_field != null )
					{
						type = Data.profile_field.field_type;
						config = Data.profile_field.config;
					}

					if ( Data.principal_field != null )
					{
						type = Data.principal_field.field_type;
						config = Data.principal_field.config;
					}

					data.data_raw = newValue;
					data.data_display = newValue;
					// For drop-downs, data_raw keeps the chosen id and the display shows the
					// matching choice name. For example, id "2" with a choice named "Blue"
					// displays "Blue". An id with no match leaves the id itself as the display.
					if ( type == FieldType.DropDown )
					{
						var found = config.choices.FirstOrDefault( x => x.id == newValue );
						if ( found != null )
							data.data_display = found.name;
					}

					var result = await _activity.ViewModel.UpdateField( data );
					if ( result.IsSuccess() )
					{
						this.BindData( _activity, this.Context, this.Data );
					}

					return result;
				}
				catch ( System.Exception ex )
				{
					return new ActionResult { success = false, message = ex.Message };
				}
			} );
		}
		
		private void lblEdit_Click( object sender, EventArgs e )
		{
			DoEdit();
		}

		private bool _invokeTime = false;
		private DateSetHandler _handler;

		/// <summary>
		/// Java-bound listener that the date picker calls back. It forwards the picked date to
		/// Action.
		/// </summary>
		public class DateSetHandler : Object, CalendarDatePickerDialog.IOnDateSetListener
		{
			public System.Action<int, int, int, int> Action { get; set; }

			public void OnDateSet( CalendarDatePickerDialog p0, int p1, int p2, int p3 )
			{
				// Passes 0 as the reference and forwards year, the still zero-based month, and day
				// unchanged.
				if ( Action != null )
					Action( 0, p1, p2, p3 );
			}
		}
	}
}
