/*
 * Renders one bullet line of a billing detail list: BindData stores the BillingDetailItem as Data
 * and writes its text, passed through TrimSafe, into lblText of the
 * celltemplate_billing_detail_bullet layout.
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
	public class CellBillingDetailBullet : CoreCell<BillingDetailItem>
	{
		private bool _initialized;

		public CellBillingDetailBullet()
			: base("CellBillingDetailBullet")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_detail_bullet;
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
				// The flag makes this block run once per cell instance; it attaches nothing, so
				// marking the cell as set up is its only effect.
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
