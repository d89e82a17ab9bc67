/*
 * Displays a terms block in the billing list as a header and a body, taking title into lblHeader
 * and text into lblText, each through TrimSafe, from the bound BillingItem.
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
	public class CellBillingTerm : CoreCell<BillingItem>
	{
		private bool _initialized;

		public CellBillingTerm()
			: base("CellBillingTerm")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_terms;
			}
		}

		protected TextView lblText
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblText);
			}
		}
		protected TextView lblHeader
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblHeader);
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

		public override void BindData(object owner, Context context, BillingItem data) 
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();

				Data = data;
				// Both labels are assigned on every bind, so if BindData runs again with another
				// item, neither keeps the previous item's text.
				lblHeader.Text = data.title.TrimSafe();
				lblText.Text = data.text.TrimSafe();
			});
		}
	}
}
