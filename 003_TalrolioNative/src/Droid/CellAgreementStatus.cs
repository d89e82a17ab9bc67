/*
 * Shows a status message row: a title and a body taken from the list item, over a background
 * tinted by the item's hex colour string. Each status row can therefore carry its own colour, and
 * every bind rewrites the texts and the tint.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;

namespace Talrolio.Native.Droid
{
	public class CellAgreementStatus : CoreCell<UIPackageListItem>
	{
		#region - Constructors -

		public CellAgreementStatus()
			: base(nameof(CellAgreementStatus))
		{
		}

		#endregion

		#region - Controls and Properties -

		public override int ResourceID => Resource.Layout.Cell_AgreementStatus;

		protected TextView lblHeader { get { return this.GetControl<TextView>(Resource.Id.lblHeader); } }
		protected TextView lblBody { get { return this.GetControl<TextView>(Resource.Id.lblBody); } }
		protected LinearLayout vwBackground { get { return this.GetControl<LinearLayout>(Resource.Id.vwBackground); } }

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

				// Assign
				this.lblHeader.Text = data.ui_title;
				this.lblBody.Text = data.ui_text;

				// The cast requires the container's background to be a GradientDrawable. The
				// colour is set on that existing drawable instead of replacing it, so the
				// drawable's other styling stays in place.
				var background = (GradientDrawable)this.vwBackground.Background;
				// ConvertHexToColor yields a Color, and the int cast gives the packed ARGB value
				// that SetColor takes.
				background.SetColor((int)data.ui_color.ConvertHexToColor());
			});
		}

		#endregion
	}
}
