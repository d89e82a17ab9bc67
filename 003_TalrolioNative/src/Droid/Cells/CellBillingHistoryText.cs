/*
 * Renders a plain text row in the billing history list, storing the BillingHistoryItem as Data and
 * writing its text through TrimSafe into lblText of celltemplate_billing_history_text.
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
	public class CellBillingHistoryText : CoreCell<BillingHistoryItem>
	{
		private bool _initialized;

		public CellBillingHistoryText()
			: base("CellBillingHistoryText")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_history_text;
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
				if (_initialized) return;
				_initialized = true;

			});
		}

		public override void BindData(object owner, Context context, BillingHistoryItem data) 
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();

				Data = data;
				// Earning and Redemption are not read here; CellBillingHistoryTransaction formats
				// those entries.
				lblText.Text = data.text.TrimSafe();
			});
		}
	}
}
