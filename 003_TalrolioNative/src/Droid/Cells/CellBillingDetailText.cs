/*
 * Displays a paragraph of text in a billing detail list, binding the BillingDetailItem's text
 * through TrimSafe into lblText of the celltemplate_billing_detail_text layout and keeping the
 * item as Data.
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
	public class CellBillingDetailText : CoreCell<BillingDetailItem>
	{
		private bool _initialized;

		public CellBillingDetailText()
			: base("CellBillingDetailText")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_detail_text;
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

		public override void BindData(object owner, Context context, BillingDetailItem data) 
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();

				Data = data;
				// TrimSafe is an extension call, so it is made even when text is null, and its
				// result decides what the label shows.
				lblText.Text = data.text.TrimSafe();
			});
		}
	}
}
