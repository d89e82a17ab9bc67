/*
 * Shows a plain text row in the completed-forms list: BindData stores the Form as Data and writes
 * its trimmed title into lblText in the cell_completedforms_text layout.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid;
using Talrolio.Native.Droid.Core.Controls;

using Talrolio.SDK;
using Talrolio.SDK.Models;


namespace Talrolio.Native.Droid 
{
	public class CellCompletedFormsText : CoreCell<Form>
	{
		public CellCompletedFormsText() : base( "CellCompletedFormsText" )
		{
		}

		/// <summary>
		/// Guards EnsureInitialized, whose body has no setup beyond setting this flag.
		/// </summary>
		bool _initialized = false;
		public override int ResourceID => Resource.Layout.cell_completedforms_text;
		
		protected TextView lblText => GetControl<TextView>( Resource.Id.lblText );

		private void EnsureInitialized()
		{
			ExecuteMethod( nameof ( EnsureInitialized ), () =>
			{
				if ( _initialized )
					return;
				_initialized = true;
			} );
		}

		public override void BindData( object owner, Context context, Form data )
		{
			ExecuteMethod( nameof( BindData ), () =>
			{
				EnsureInitialized();
				this.Data = data;
				// Trim removes leading and trailing whitespace, so a title such as "  Notes \n"
				// shows as "Notes".
				lblText.Text = data.title.Trim();

			} );
		}
	}
}
