/*
 * Shows one account in the directory profile list as a single line of text: BindData stores the
 * AccountSimple as Data and puts its ui_text into lblText in the cell_directoryprofile_text
 * layout.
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
	public class CellDirectoryProfileText : CoreCell<AccountSimple>
	{
		public CellDirectoryProfileText() : base( "CellDirectoryProfileText" )
		{
		}

		/// <summary>
		/// Guards EnsureInitialized, whose body has no setup beyond setting this flag.
		/// </summary>
		bool _initialized = false;
		public override int ResourceID => Resource.Layout.cell_directoryprofile_text;
		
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

		public override void BindData( object owner, Context context, AccountSimple data )
		{
			ExecuteMethod( nameof( BindData ), () =>
			{
				EnsureInitialized();
				this.Data = data;
				// ui_text is shown as it stands, with no trimming or formatting.
				lblText.Text = data.ui_text;

			} );
		}
	}
}
