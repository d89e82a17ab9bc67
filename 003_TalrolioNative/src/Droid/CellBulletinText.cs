/*
 * A list cell for a bulletin whose ui_token is "text", showing the bulletin's payload in one
 * label.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using Talrolio;
using Talrolio.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellBulletinText : CoreCell<Bulletin>
	{
		private bool _initialized;

		public CellBulletinText() : base("CellBulletinText")
		{
		}

		public override int ResourceID
		{
			get { return Resource.Layout.cell_bulletin_text; }
		}

		private void EnsureInitialized()
		{
			base.ExecuteMethod("EnsureInitialized", delegate {

				if (this._initialized == true) { return; }

				this._initialized = true;
			});
		}

		/// <summary>
		/// The payload is shown as plain text, with no markdown or link handling.
		/// </summary>
		public override void BindData(object owner, Context context, Bulletin data)
		{
			base.ExecuteMethod("BindData", delegate {

				this.EnsureInitialized();

				this.Data = data;

				// content
				lblText.Text = data.payload;
			});
		}

		#region Controls

		protected TextView lblText => GetControl<TextView>(Resource.Id.lbl_text);

		#endregion
	}
}
