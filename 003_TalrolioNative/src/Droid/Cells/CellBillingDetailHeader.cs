/*
 * Shows the heading row of a billing detail list: each bind stores the BillingDetailItem as Data
 * and puts its text, passed through TrimSafe, into lblText of the
 * celltemplate_billing_detail_header layout.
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
	public class CellBillingDetailHeader : CoreCell<BillingDetailItem>
	{
		private bool _initialized;

		public CellBillingDetailHeader()
			: base("CellBillingDetailHeader")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_detail_header;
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
				// The guard lets setup run once per instance; no handlers are attached in this
				// cell, so setting the flag is the only effect.
				if (_initialized) return;
				_initialized = true;
			});
		}

		public override void BindData(object owner, Context context, BillingDetailItem data) 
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
