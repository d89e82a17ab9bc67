/*
 * Shows a section heading in the billing list: each bind stores the BillingItem as Data and writes
 * its title, not its text, through TrimSafe into lblText of celltemplate_billing_header.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio;
using Talrolio.Native.ViewModel;
using Java.Lang;

namespace Talrolio.Native.Droid.Cells
{
	public class CellBillingHeader : CoreCell<BillingItem>
	{
		private bool _initialized;

		public CellBillingHeader()
			: base("CellBillingHeader")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_header;
			}
		}

		protected TextView lblText
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblText);
			}
		}

		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				// The flag only records that setup happened; unlike the clickable billing cells,
				// nothing needs wiring here.
				if (_initialized) return;
				_initialized = true;
			});
		}

		public override void BindData(object owner, Context context, BillingItem data) 
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();

				Data = data;
				lblText.Text = data.title.TrimSafe();
			});
		}
	}
}
