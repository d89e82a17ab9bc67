/*
 * Fills a signer row with two caption/value pairs. The signer and status captions come from the
 * owning PackageItemActivity's view model, and the values are the row's signer display name and
 * status name. EnsureInitialized only sets its flag, so all four texts are rewritten on every
 * bind.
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
	public class CellAgreementSigner : CoreCell<UIPackageListItem>
	{
		#region - Constructors -

		public CellAgreementSigner()
			: base(nameof(CellAgreementSigner))
		{
		}

		#endregion

		#region - Controls and Properties -

		public override int ResourceID => Resource.Layout.Cell_AgreementSigner;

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

				var activity = owner as PackageItemActivity;

				this.lblName.Text = activity.ViewModel.Text_Signer;
				this.lblDescription.Text = activity.ViewModel.Text_Status;

				// Reads from data.signer rather than the package item, so rows of this kind need
				// their signer set.
				this.txtName.Text = data.signer.account_display_name;
				this.txtDescription.Text = data.signer.status_name;
			});
		}

		#endregion
	}
}
