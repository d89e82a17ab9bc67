/*
 * Shows one offer and lets the user spend points on it. OnViewCreated builds a SuzyRedeemViewModel
 * over the host activity's SurveyManager and fills labels, then BindData enables Redeem only when
 * the account's unredeemed points cover the offer's price. The offer may arrive before or after
 * the view exists: SetSuzyOffer always stores it, and pushes it to the view model only once one
 * has been built. Redeem goes through a confirmation dialog, then an async RedeemOffer call behind
 * a HUD; success reveals a completion panel, and both Close and Dismiss return to the missions
 * screen.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reactive.Disposables;

using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;

using Talrolio.Native.Droid;
using Talrolio.Native.Droid.Cells;
using Talrolio.SDK;

using AndroidX.ViewPager.Widget;
using AndroidX.Fragment.App;
using Android.Widget;
using Android.Content;
using Talrolio.SDK.Models;
using Talrolio.Native.Surveys;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Activities.Suzy
{
	public class SuzyRedeemFragment : BaseFragment, IViewModelView
	{
		public SuzyRedeemFragment() : base("SuzyRedeemFragment")
		{
			
		}

		public SuzyOfferwallActivity Offerwall { get; set; }
		/// <summary>
		/// Reads through Offerwall on each access, so Offerwall must be assigned before
		/// OnViewCreated constructs the view model, or this throws a NullReferenceException.
		/// </summary>
		public SurveyManager SurveyManager {
			get {
				return Offerwall.SurveyManager;
			}
		}		
		/// <summary>
		/// Each control property looks its view up by resource id through GetControl on every
		/// access; no control is held in a field.
		/// </summary>
		protected TextView lblHeader {
			get
			{
				return GetControl<TextView>(Resource.Id.lblHeader);
			}
		}
		protected TextView btnClose
		{
			get
			{
				return GetControl<TextView>(Resource.Id.btnClose);
			}
		}
		protected TextView btnNext
		{
			get
			{
				return GetControl<TextView>(Resource.Id.btnNext);
			}
		}
		protected TextView btnDismiss
		{
			get
			{
				return GetControl<TextView>(Resource.Id.btnDismiss);
			}
		}
		protected TextView lblSuccess
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblSuccess);
			}
		}
		protected TextView lblCredits
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblCredits);
			}
		}
		protected TextView lblStatus
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblStatus);
			}
		}
		protected TextView lblRemarks
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblRemarks);
			}
		}
		protected ImageView imgImage
		{
			get
			{
				return GetControl<ImageView>(Resource.Id.imgImage);
			}
		}


		protected TextView txtName
		{
			get
			{
				return GetControl<TextView>(Resource.Id.txtName);
			}
		}
		protected TextView txtCredits
		{
			get
			{
				return GetControl<TextView>(Resource.Id.txtCredits);
			}
		}
		protected TextView txtStatus
		{
			get
			{
				return GetControl<TextView>(Resource.Id.txtStatus);
			}
		}
		protected TextView txtDisclaimer
		{
			get
			{
				return GetControl<TextView>(Resource.Id.txtDisclaimer);
			}
		}

		protected LinearLayout vwComplete
		{
			get
			{
				return GetControl<LinearLayout>(Resource.Id.vwComplete);
			}
		}

		public SuzyRedeemViewModel ViewModel { get; set; }


		#region Lifecycle

		/// <summary>
		/// Holds an offer set before the view exists so OnViewCreated can hand it to the new view
		/// model.
		/// </summary>
		public SuzyOffer SuzyOffer { get; protected set; }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return ExecuteFunction<View>("OnCreateView", () =>
			{
				return inflater.Inflate(Resource.Layout.SuzyRedeemFragment, null);
			});
		}
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			ExecuteMethod("OnViewCreated", () =>
			{
				base.OnViewCreated(view, savedInstanceState);
				// The view model must exist and receive the offer before BindData runs, because
				// BindData reads ViewModel.SuzyOffer directly.
				ViewModel = new SuzyRedeemViewModel(this, SurveyManager);
				ViewModel.SetSuzyOffer(SuzyOffer);
				lblHeader.Text = ViewModel.Text_Header;
				btnClose.Text = ViewModel.Text_Close;
				btnNext.Text = ViewModel.Text_Redeem;
				btnClose.Click += btnClose_Click;
				btnNext.Click += btnNext_Click;
				btnDismiss.Click += btnDismiss_Click;
				// The completion panel stays hidden until DoRedeem gets a successful response.
				vwComplete.SetGone(true);
				ViewModel.Start();

				this.BindData();
			});
		}

		public void SetSuzyOffer(SuzyOffer suzyOffer)
		{
			ExecuteMethod("SetSuzyOffer", () =>
			{
				this.SuzyOffer = suzyOffer;
				// A null view model means OnViewCreated has not run yet; the stored offer is
				// passed on there instead.
				if (this.ViewModel != null)
				{
					this.ViewModel.SetSuzyOffer(SuzyOffer);
					this.BindData();
				}
			});
		}
		#endregion

		#region Render

		public void BindData()
		{
			ExecuteMethod("BindData", () =>
			{
				lblCredits.Text = ViewModel.Text_CreditsLong;
				lblStatus.Text = ViewModel.Text_Status;
				lblHeader.Text = ViewModel.Text_Header;
				lblRemarks.Text = ViewModel.Text_Instructions;
				lblSuccess.Text = ViewModel.Text_RedeemSuccess;
				btnDismiss.Text = ViewModel.Text_Dismiss;

				// Expects ViewModel.SuzyOffer to be set; these reads do not guard against a null
				// offer.
				txtName.Text = ViewModel.SuzyOffer.offer_name;
				txtCredits.Text = ViewModel.SuzyOffer.points_required.ToString();
				txtDisclaimer.Text = ViewModel.SuzyOffer.offer_disclaimer;

				// Without an image the view is cleared, so a recycled view never keeps the
				// previous offer's picture.
				if (ViewModel.SuzyOffer.image != null)
				{
					Container.ImageLoader.DisplayImage(ViewModel.SuzyOffer.image.thumb_medium_url, imgImage, Container.ImageLoaderDefaultOptions);
				}
				else {
					imgImage.SetImageBitmap(null);
				}

				// Equality counts as eligible. For example, 500 unredeemed points against an offer
				// needing 500 enables Redeem, while 499 shows the red not-enough status and
				// disables it.
				if (SurveyManager.SuzyAccountFaction.total_unredeemed_points >= ViewModel.SuzyOffer.points_required)
				{
					txtStatus.Text = ViewModel.Text_Eligible;
					txtStatus.SetTextColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
					btnNext.Enabled = true;
				}
				else
				{
					txtStatus.Text = ViewModel.Text_NotEnough;
					txtStatus.SetTextColor(CoreAssumptions.COLOR_Red.ConvertHexToColor());
					btnNext.Enabled = false;
				}
			});
		}


		#endregion

		#region Operations

		/// <summary>
		/// Only the positive button proceeds to DoRedeem; the negative button has an empty handler,
		/// so it just closes the dialog.
		/// </summary>
		private void ConfirmRedeem()
		{
			ExecuteMethod("ConfirmRedeem", () =>
			{			
				new AndroidX.AppCompat.App.AlertDialog.Builder(Context, Resource.Style.ThemeOverlay_MaterialComponents_Dialog_Alert)
				.SetTitle(ViewModel.Text_ConfirmTitle)
				.SetMessage(ViewModel.Text_ConfirmMessage)
				.SetPositiveButton(ViewModel.Text_Confirm_Spend, (deleteConfirmSender, deleteConfirmArgs) =>
				{
					DoRedeem();
				})
				.SetNegativeButton(ViewModel.Text_Confirm_NotYet, (deleteConfirmSender, deleteConfirmArgs) => {

				})
				.Create()
				.Show();
			});
		}
		private void DoRedeem()
		{
			ExecuteMethodOrSkipAsync("DoRedeem", async() =>
			{
				try
				{
					// The button is disabled for the length of the request so repeated taps cannot
					// start a second redemption while one is in flight.
					btnNext.Enabled = false;
					this.HideKeyboard();
					HUD.Show(Context, ViewModel.Text_General_Sending);
					try
					{
						// If RedeemOffer throws, the Dismiss call below is skipped and the catch
						// shows the exception message with 2000 as its duration argument.
						var response = await ViewModel.RedeemOffer();
						HUD.Dismiss();
						if (response.IsSuccess())
						{
							// Revealing the panel is the only visible sign of success; the offer
							// labels are not rebound here.
							vwComplete.SetGone(false);
						}
						else {
							// A default text is passed to GetMessage for the failure toast.
							HUD.ShowErrorWithStatus(Context, response.GetMessage("Error Processing Request"), 2000);
						}
					}
					catch (Exception ex)
					{
						HUD.ShowErrorWithStatus(Context, ex.Message, 2000);
					}
				}
				finally
				{
					// Runs after success, failure and exception alike, so Redeem is enabled again
					// after every attempt whatever BindData set it to.
					btnNext.Enabled = true;
				}
			});
		}

		#endregion

		private void btnDismiss_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnDismiss_Click", () =>
			{
				// Dismiss and Close both lead back to the missions screen through the host
				// activity.
				Offerwall.ShowMissions();
			});
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnNext_Click", () =>
			{
				ConfirmRedeem();
			});
		}
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			ExecuteMethod("btnCancel_Click", () =>
			{
				Offerwall.ShowMissions();
			});
		}
	}
}
