/*
 * Shows a legal text row by copying the row's ui_text into a single label on each bind. It uses
 * neither the owner nor the context, and EnsureInitialized does nothing beyond setting its flag.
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
	public class CellAgreementLegal : CoreCell<UIPackageListItem>
	{
		#region - Constructors -

		public CellAgreementLegal()
			: base(nameof(CellAgreementLegal))
		{
		}

		#endregion

		#region - Controls and Properties -

		public override int ResourceID => Resource.Layout.Cell_AgreementLegal;

		protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }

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

				// Overwritten on every bind, so a recycled cell never keeps text from a previous
				// row.
				this.lblText.Text = data.ui_text;

			});
		}

		#endregion
	}
}
