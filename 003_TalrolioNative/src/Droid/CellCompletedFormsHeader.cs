/*
 * Shows a Form's title as a header row in the completed-forms list. BindData runs the one-time
 * setup guard, stores the Form as Data and copies its title into lblText in the
 * cell_completedform_header layout.
 */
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
	public class CellCompletedFormsHeader : CoreCell<Form>
	{
		public CellCompletedFormsHeader() : base( "CellCompletedFormsHeader" )
		{
		}

		/// <summary>
		/// Set by EnsureInitialized so its setup body runs only on the first bind of a reused cell.
		/// </summary>
		bool _initialized = false;
		public override int ResourceID => Resource.Layout.cell_completedform_header;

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
				lblText.Text = data.title;
			} );
		}
	}
}
