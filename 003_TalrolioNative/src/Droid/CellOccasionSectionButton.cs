/*
 * Shows an occasion section as a single button whose caption is the section's text. Tapping it
 * hands the section's target to the view platform, which opens it as a URL or deep link. BindData
 * must run before any tap, because the click handler reads Data and BindData is what sets it. The
 * click handler is attached only once per cell instance, guarded by the _initialized flag.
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
	public class CellOccasionSectionButton : CoreCell<OccasionUIModel>
	{
		private BaseActivity _activity = null;
		private bool _initialized = false;

		public CellOccasionSectionButton ()
			: base ("CellOccasionSectionButton")
		{
		}
			
		public override int ResourceID 
		{ 
			get { return Resource.Layout.CellOccasionSectionButton; }
		}

		protected Button btnButton 
		{ 
			get { return GetControl<Button> (Resource.Id.btnButton);} 
		}
		
		private void EnsureInitialized ()
		{
			ExecuteMethod ("EnsureInitialized", delegate {

				// The flag stops repeated BindData calls on a reused cell from subscribing
				// btnButton_Click again; otherwise a single tap would open the target once for
				// each extra subscription.
				if (_initialized == true) {
					return;
				}
				_initialized = true;

				btnButton.Click += btnButton_Click;
			});
		}
		
		public override void BindData (
			object owner,
			Context context,
			OccasionUIModel data)
		{
			ExecuteMethod ("BindData", delegate {
				
				EnsureInitialized ();

				_activity = owner as BaseActivity;

				Data = data;

				btnButton.Text = data.Section.text;
			});
		}

		private void btnButton_Click (
			object sender,
			EventArgs e)
		{
			ExecuteMethod ("btnButton_Click", delegate {

				Container.ViewPlatform.OpenUrlOrDeepLink (Data.Section.target);
			});
		}
	}
}
