/*
 * A list cell for a header section that shows the section text upper-cased in a single label.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Droid;

namespace Talrolio.Native.Droid
{
    public class CellBulletinHeader : CoreCell<BulletinSection>
    {
		private bool _initialized;

        public CellBulletinHeader() : base("CellBulletinHeader")
        {
        }

        public override int ResourceID
        {
			get { return Resource.Layout.cell_bulletin_header; }
        }

		/// <summary>
		/// The flag only marks the cell as set up; header cells need no one-time wiring.
		/// </summary>
		private void EnsureInitialized()
		{
			base.ExecuteMethod("EnsureInitialized", delegate {

				if (this._initialized == true) { return; }

				this._initialized = true;
			});
		}

		/// <summary>
		/// ToUpper without arguments applies the current culture's casing rules to the section
		/// text.
		/// </summary>
		public override void BindData(object owner, Context context, BulletinSection data)
        {
			base.ExecuteMethod("BindData", delegate {

				this.EnsureInitialized();

				this.Data = data;

				// content
				lblText.Text = data.text.ToUpper();
			});
        }

		#region Controls

		protected TextView lblText => GetControl<TextView>(Resource.Id.lbl_text);

		#endregion
	}
}
