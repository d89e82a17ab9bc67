/*
 * Shows a pair of link buttons for a billing detail item: BindData gives each button its caption
 * and passes SetGone whether the matching URL is null or empty, so each button's visibility
 * follows its own URL field.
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
	public class CellBillingDetailLinks : CoreCell<BillingDetailItem>
	{
		private bool _initialized;

		public CellBillingDetailLinks()
			: base("CellBillingDetailLinks")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_detail_links;
			}
		}

		protected Button btnLeft
		{
			get
			{
				return GetControl<Button>(Resource.Id.btnLeft);
			}
		}
		protected Button btnRight
		{
			get
			{
				return GetControl<Button>(Resource.Id.btnRight);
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

				btnLeft.Text = data.text_1;
				// Example: an empty url_1 and a set url_2 give SetGone(true) on btnLeft and
				// SetGone(false) on btnRight; the caption is assigned either way.
				btnLeft.SetGone(string.IsNullOrEmpty(data.url_1));

				btnRight.Text = data.text_2;
				btnRight.SetGone(string.IsNullOrEmpty(data.url_2));
			});
		}
	}
}
