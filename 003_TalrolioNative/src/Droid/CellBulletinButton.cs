using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Droid;

namespace Talrolio.Native.Droid
{
	public class CellBulletinButton : CoreCell<BulletinSection>
	{
		/// <summary>
		/// Set from the owner on every bind; each is null when the owner is not of that type.
		/// </summary>
		private BaseActivity _activity;
		private BaseFragment _fragment;

		/// <summary>
		/// Ensures the Click handler is attached once, although cells are rebound many times.
		/// Without it, one tap would fire once per bind.
		/// </summary>
		private bool _initialized;

		public CellBulletinButton() : base("CellBulletinButton")
		{
		}

		public override int ResourceID
		{
			get { return Resource.Layout.cell_bulletin_button; }
		}

		private void EnsureInitialized()
		{
			base.ExecuteMethod("EnsureInitialized", delegate {

				if (this._initialized == true) { return; }

				this._initialized = true;

				// bind events
				this.btnButton.Click += this.btnButton_Click;
			});
		}

		public override void BindData(object owner, Context context, BulletinSection data)
		{
			base.ExecuteMethod("BindData", delegate {

				this.EnsureInitialized();

				// setup
				this._activity = owner as BaseActivity;
				this._fragment = owner as BaseFragment;

				this.Data = data;

				// content
				this.btnButton.Text = data.text;
			});
		}

		#region Event Handlers

		private void btnButton_Click(object sender, EventArgs e)
		{
			base.ExecuteMethod("btnButton_Click", delegate {

				if (this.Data.target.StartsWith("app://") == true)
				{
					if (this.Data.target == "app://survey")
					{
						// The OK result is set before finishing so that the calling activity
						// receives it.
						this._activity.SetResult(Result.Ok);

						this._activity.FinishWithAnimation(Resource.Animation.slide_bottom_in, Resource.Animation.slide_bottom_out);
						return;
					}
				}

				Container.ViewPlatform.OpenUrlOrDeepLink(this.Data.target);
			});
		}

		#endregion

		#region Controls

		protected Button btnButton => this.GetControl<Button>(Resource.Id.btn_button);

		#endregion
	}
}
