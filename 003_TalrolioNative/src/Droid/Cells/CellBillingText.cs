/*
 * Renders a plain text row in the billing list, storing the BillingItem as Data and writing its
 * text through TrimSafe into lblText of celltemplate_billing_text.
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
	public class CellBillingText : CoreCell<BillingItem>
	{
		private bool _initialized;

		public CellBillingText()
			: base("CellBillingText")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_text;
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
				// The early return limits this block to one run per instance; it attaches nothing,
				// so only the flag changes.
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
				lblText.Text = data.text.TrimSafe();
			});
		}
	}
}
