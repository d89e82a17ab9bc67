/*
 * Shows one action row of a public profile, using the display text as the label and the raw data
 * as the icon text. A tap on the row is reported back to the hosting PublicProfileActivity through
 * OnActionSelected. The owner passed to BindData is kept as that activity, so the tap only reaches
 * an activity when the list's owner is a PublicProfileActivity. The click handler is attached once
 * per cell.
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
	public class CellPublicProfileAction : CoreCell<PublicProfileData>
	{
		private bool _initialized = false;
		private PublicProfileActivity _activity;

		public CellPublicProfileAction ()
			: base ("CellPublicProfileAction")
		{
		}
			
		public override int ResourceID 
		{ 
			get { return Resource.Layout.CellPublicProfileAction; }
		}

		protected LinearLayout vwRoot 
		{ 
			get { return GetControl<LinearLayout> (Resource.Id.vwRoot);} 
		}
		
		protected TextView lblIcon 
		{ 
			get { return GetControl<TextView> (Resource.Id.lblIcon);} 
		}
		
		protected TextView lblText 
		{ 
			get { return GetControl<TextView> (Resource.Id.lblText);} 
		}
		
		protected TextView lblMore 
		{ 
			get { return GetControl<TextView> (Resource.Id.lblMore);} 
		}
		
		private void EnsureInitialized ()
		{
			ExecuteMethod ("EnsureInitialized", delegate {

				if (_initialized == true) {
					return;
				}
				_initialized = true;

				vwRoot.Click += vwRoot_Click;
			});
		}
		
		public override void BindData (
			object owner,
			Context context,
			PublicProfileData data)
		{
			ExecuteMethod ("BindData", delegate {
				
				EnsureInitialized ();

				// The "as" cast leaves _activity null when the owner is any other type.
				_activity = owner as PublicProfileActivity;

				Data = data;

				lblText.Text = data.data_display;
				lblIcon.Text = data.data_raw;
			});
		}

		private void vwRoot_Click (
			object sender,
			EventArgs e)
		{
			ExecuteMethod ("vwRoot_Click", delegate {

				// The whole bound item is passed on, so the activity uses its ui_tag and name to
				// decide what the tap does.
				_activity.OnActionSelected (Data);
			});
		}
	}
}
