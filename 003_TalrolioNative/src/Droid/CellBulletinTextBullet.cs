/*
 * A list cell for numbered and text bullet sections. It renders the section text and its nested
 * sections through a MarkdownLinearLayout and sends tapped links to the platform's URL or
 * deep-link opener.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;

using Talrolio.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellBulletinTextBullet : CoreCell<BulletinSection>
    {
		/// <summary>
		/// Built once per cell in EnsureInitialized and reused on every bind.
		/// </summary>
		private MarkdownOptions _bodyOptions;

		private bool _initialized;

        public CellBulletinTextBullet() : base("CellBulletinTextBullet")
        {
        }

        public override int ResourceID
        {
			get { return Resource.Layout.cell_bulletin_text_bullet; }
        }

		private void EnsureInitialized()
		{
			base.ExecuteMethod("EnsureInitialized", delegate {

				if (this._initialized == true) { return; }

				this._initialized = true;

				// Options are set once per cell: 16-point text with dividers left on.
				this._bodyOptions = new MarkdownOptions(35);
				this._bodyOptions.FontSize = 16;
				this._bodyOptions.SuppressDivider = false;

				// Links found while rendering call OnLinkTapped with the tapped span.
				this._bodyOptions.LinkTapped = this.OnLinkTapped;
			});
		}

		/// <summary>
		/// Passes both the section's own text and its child sections, so nested bullets render
		/// inside one cell.
		/// </summary>
		public override void BindData(object owner, Context context, BulletinSection data)
        {
			base.ExecuteMethod("BindData", delegate {

				this.EnsureInitialized();

                this.Data = data;

				// content
				this.lblText.SetText(this._bodyOptions, data.text, data.sections);
			});
        }

		protected void OnLinkTapped(CoreClickableSpan span, View view)
		{
			base.ExecuteMethod("OnLinkTapped", delegate {

				// The span's Argument holds the link target that is opened.
				Container.ViewPlatform.OpenUrlOrDeepLink(span.Argument);
			});
		}

		#region Controls

		protected MarkdownLinearLayout lblText => this.GetControl<MarkdownLinearLayout>(Resource.Id.lbl_text);

		#endregion
	}
}
