/*
 * Shows a public profile section heading as the item's name with surrounding whitespace trimmed.
 * The cell wires no events and keeps no state beyond the bound data.
 */
using System;
using Talrolio;
using Talrolio.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Graphics.Drawables;
using Android.Graphics;

using Newtonsoft.Json;
using Form = Talrolio.SDK.Models.Form;

namespace Talrolio.Native.Droid
{
	public class CellPublicProfileHeader : CoreCell<PublicProfileData>
	{
		private bool _initialized = false;
		
		public CellPublicProfileHeader ()
			: base ("CellPublicProfileHeader")
		{
		}
			
		public override int ResourceID 
		{ 
			get { return Resource.Layout.CellPublicProfileHeader; }
		}

		protected TextView lblText 
		{ 
			get { return GetControl<TextView> (Resource.Id.lblText);} 
		}
		
		private void EnsureInitialized ()
		{
			ExecuteMethod ("EnsureInitialized", delegate {

				if (_initialized == true) {
					return;
				}
				_initialized = true;
			});
		}
		
		public override void BindData (
			object owner,
			Context context,
			PublicProfileData data)
		{
			ExecuteMethod ("BindData", delegate {

				EnsureInitialized ();
				
				Data = data;

				// Trim drops leading and trailing whitespace, so "  Contact " displays as
				// "Contact".
				lblText.Text = data.name.Trim ();
			});
		}
	}
}
