/*
 * Renders the action row of the package item list and sends its three button taps to the owning
 * PackageItemActivity. BindData runs the one-time setup in EnsureInitialized first. It then stores
 * the row and its owner on every bind, switches between the signed layout (only the view button)
 * and the unsigned one (the button container), sets which buttons are enabled, and rebuilds the
 * email label. The click handlers call whichever activity the latest bind stored.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;

using Talrolio;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;

namespace Talrolio.Native.Droid
{
	public class CellAgreementAction : CoreCell<UIPackageListItem>
	{
		#region - Constructors -

		public CellAgreementAction()
			: base(nameof(CellAgreementAction))
		{
		}

		#endregion

		#region - Controls and Properties -

		public override int ResourceID => Resource.Layout.Cell_AgreementAction;

		protected Button btnEmail { get { return this.GetControl<Button>(Resource.Id.btnEmail); } }
		protected Button btnView { get { return this.GetControl<Button>(Resource.Id.btnView); } }
		protected Button btnSign { get { return this.GetControl<Button>(Resource.Id.btnSign); } }
		protected LinearLayout vwContainer { get { return this.GetControl<LinearLayout>(Resource.Id.vwContainer); } }

		/// <summary>
		/// Replaced on every BindData call and read by the click handlers when a button is tapped.
		/// </summary>
		private PackageItemActivity _activity;
		/// <summary>
		/// Makes the setup in EnsureInitialized run once per cell instance. Subscribing the
		/// handlers again on a rebind would make one tap fire the same action twice.
		/// </summary>
		private bool _initialized;

		#endregion

		#region - Public Methods -

		/// <summary>
		/// Builds the view and sign labels from the first view model seen. Each label is an icon
		/// glyph, two spaces, then the localized text, and the glyph is passed to SetStyleSpan
		/// along with the icon font. Later binds skip this, so these two labels never change after
		/// the first bind.
		/// </summary>
		private void EnsureInitialized(Context context, PackageItemViewModel viewModel)
		{
			this.ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (this._initialized)
					return;

				this._initialized = true;

				var iconview = "\uF019";
				var textview = $"{iconview}  {viewModel.Text_ViewSigned}";
				var buttonTextView = new SpannableString(textview);
				buttonTextView.SetStyleSpan(textview, iconview, TypefaceStyle.Normal, Color.Transparent, FontLoader.GetFont(context.Assets, CoreAssumptions.FONT_AWESOME));
				this.btnView.TextFormatted = buttonTextView;

				iconview = "\uF044";
				textview = $"{iconview}  {viewModel.Text_ViewOrSign}";
				buttonTextView = new SpannableString(textview);
				buttonTextView.SetStyleSpan(textview, iconview, TypefaceStyle.Normal, Color.Transparent, FontLoader.GetFont(context.Assets, CoreAssumptions.FONT_AWESOME));
				this.btnSign.TextFormatted = buttonTextView;

				this.btnEmail.Click += btnEmail_Click;
				this.btnSign.Click += btnSign_Click;
				this.btnView.Click += btnView_Click;
			});
		}

		public override void BindData(object owner, Context context, UIPackageListItem data)
		{
			this.ExecuteMethod(nameof(BindData), () =>
			{
				var viewModel = (owner as PackageItemActivity).ViewModel;

				EnsureInitialized(context, viewModel);

				this.Data = data;
				this._activity = owner as PackageItemActivity;

				if (data.seat_package_item.status == SignStatus.Signed)
				{
					this.vwContainer.SetGone(true);
					this.btnView.SetGone(false);
				}
				else
				{
					this.vwContainer.SetGone(false);
					this.btnView.SetGone(true);
				}

				// Example: status Sent with a signer present enables sign and email and disables
				// view. A missing signer disables sign and email whatever the status is.
				this.btnSign.Enabled = data.seat_package_item.status != SignStatus.Signed && !data.signing_info.missing_signer;
				this.btnEmail.Enabled = !data.signing_info.missing_signer;
				this.btnView.Enabled = data.seat_package_item.status == SignStatus.Signed;

				// Only the email label depends on status, so it is rebuilt on every bind rather
				// than once. Sent shows the email-again text and any other status shows the
				// email-for-later text, both with the same glyph.
				if (data.seat_package_item.status == SignStatus.Sent)
				{
					var iconMail = "\uF003";
					var textMail = $"{iconMail}  {viewModel.Text_EmailAgain}";
					var buttonTextMail = new SpannableString(textMail);
					buttonTextMail.SetStyleSpan(textMail, iconMail, TypefaceStyle.Normal, Color.Transparent, FontLoader.GetFont(context.Assets, CoreAssumptions.FONT_AWESOME));
					this.btnEmail.TextFormatted = buttonTextMail;
				}
				else
				{
					var iconMail = "\uF003";
					var textMail = $"{iconMail}  {viewModel.Text_EmailForLater}";
					var buttonTextMail = new SpannableString(textMail);
					buttonTextMail.SetStyleSpan(textMail, iconMail, TypefaceStyle.Normal, Color.Transparent, FontLoader.GetFont(context.Assets, CoreAssumptions.FONT_AWESOME));
					this.btnEmail.TextFormatted = buttonTextMail;
				}
			});
		}

		#endregion

		#region - Event Handlers -

		private void btnSign_Click(object sender, EventArgs e)
		{
			this.ExecuteMethod(nameof(btnSign_Click), () =>
			{
				_activity.SignDocument();
			});
		}

		private void btnView_Click(object sender, EventArgs e)
		{
			this.ExecuteMethod(nameof(btnView_Click), () =>
			{
				_activity.ViewDocument();
			});
		}

		private void btnEmail_Click(object sender, EventArgs e)
		{
			this.ExecuteMethod(nameof(btnEmail_Click), () =>
			{
				_activity.SendDocumentOverEmail();
			});
		}

		#endregion

	}
}
