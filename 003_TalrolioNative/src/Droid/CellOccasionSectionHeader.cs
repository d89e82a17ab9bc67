/*
 * Shows an occasion section header as upper-cased text, taken from the section's text when it has
 * any and from the model's own text otherwise.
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
	public class CellOccasionSectionHeader : CoreCell<OccasionUIModel>
	{
		private bool _initialized = false;

		public CellOccasionSectionHeader ()
			: base ("CellOccasionSectionHeader")
		{
		}
			
		public override int ResourceID 
		{ 
			get { return Resource.Layout.CellOccasionSectionHeader; }
		}

		protected TextView lblText 
		{ 
			get { return GetControl<TextView> (Resource.Id.lblText);} 
		}
		
		private void EnsureInitialized ()
		{
			ExecuteMethod ("EnsureInitialized", delegate {

				// No events are wired here; the flag only records that the first bind has
				// happened.
				if (_initialized == true) {
					return;
				}
				_initialized = true;
			});
		}
		
		public override void BindData (
			object owner,
			Context context,
			OccasionUIModel data)
		{
			ExecuteMethod ("BindData", delegate {

				EnsureInitialized ();
				
				Data = data;

				// A null Section, or a Section whose text is null, both fall back to data.text
				// through the ?? operator. For example, a null section text with data.text
				// "details" shows "DETAILS".
				lblText.Text = (data.Section?.text ?? data.text).ToUpper ();
			});
		}
	}
}
