/*
 * Renders detail text for an occasion row through a markdown layout, and opens tapped links as
 * URLs or deep links through the view platform. Unlike the bullet cell, it accepts a model without
 * a section and falls back through several text sources. The markdown options are built once per
 * cell instance, on the first bind.
 */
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
	public class CellOccasionSectionTextDetail : CoreCell<OccasionUIModel>
	{
		private bool _initialized = false;
		
		public CellOccasionSectionTextDetail ()
			: base ("CellOccasionSectionTextDetail")
		{
		}
			
		public override int ResourceID 
		{ 
			get { return Resource.Layout.CellOccasionSectionTextDetail; }
		}

		protected Talrolio.Droid.MarkdownLinearLayout lblText 
		{ 
			get { return GetControl<Talrolio.Droid.MarkdownLinearLayout> (Resource.Id.lblText);} 
		}
		
		private Talrolio.Droid.MarkdownOptions _bodyOptions;
		
		private void EnsureInitialized ()
		{
			ExecuteMethod ("EnsureInitialized", delegate {

				if (_initialized == true) {
					return;
				}
				_initialized = true;

				_bodyOptions = new Talrolio.Droid.MarkdownOptions (35) {
					FontSize = 16,
					SuppressDivider = false,
					LinkTapped = OnLinkTapped
				};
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

				// Text comes from the section, then the model's text, then the occasion item's
				// name, taking the first that is not null. For example, no section and a null text
				// with an item named "Picnic" shows "Picnic". Child sections are null when there
				// is no section.
				lblText.SetText (_bodyOptions, data.Section?.text ?? data.text ?? data.OccasionItem?.name, data.Section?.sections);
			});
		}
		
		protected void OnLinkTapped (CoreClickableSpan span, View view)
		{
			ExecuteMethod ("OnLinkTapped", delegate {

				Container.ViewPlatform.OpenUrlOrDeepLink (span.Argument);
			});
		}
	}
}
