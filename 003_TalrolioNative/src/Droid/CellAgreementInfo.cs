/*
 * Fills the header row of the package item list with two caption/value pairs. The captions come
 * from the owning PackageItemActivity's view model, and the values come from the row's package
 * item name and description. EnsureInitialized only sets its flag, so each bind simply overwrites
 * all four texts and a recycled cell shows only its latest row.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;

namespace Talrolio.Native.Droid
{
	public class CellAgreementInfo : CoreCell<UIPackageListItem>
	{
		#region - Constructors -

		public CellAgreementInfo()
			: base(nameof(CellAgreementInfo))
		{
		}

		#endregion

		#region - Controls and Properties -

		public override int ResourceID => Resource.Layout.Cell_AgreementInfo;

		protected TextView lblName { get { return this.GetControl<TextView>(Resource.Id.lblName); } }
		protected TextView lblDescription { get { return this.GetControl<TextView>(Resource.Id.lblDescription); } }

		protected TextView txtName { get { return this.GetControl<TextView>(Resource.Id.txtName); } }
		protected TextView txtDescription { get { return this.GetControl<TextView>(Resource.Id.txtDescription); } }

		private bool _initialized;

		#endregion

		#region - Public Methods -

		private void EnsureInitialized()
		{
			this.ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (this._initialized)
					return;

				this._initialized = true;
			});
		}

		public override void BindData(object owner, Context context, UIPackageListItem data)
		{
			this.ExecuteMethod(nameof(BindData), () => {
				this.EnsureInitialized();

				this.Data = data;

				// The owner is cast with as and its ViewModel is read right after, so this cell
				// expects to be hosted by PackageItemActivity.
				var activity = owner as PackageItemActivity;

				this.lblName.Text = activity.ViewModel.Text_Name;
				this.lblDescription.Text = activity.ViewModel.Text_Description;

				this.txtName.Text = data.seat_package_item.package_item.name;
				this.txtDescription.Text = data.seat_package_item.package_item.description;

			});
		}

		#endregion
	}
}
