/*
 * The entry screen of onboarding. It offers sign in, create account, an access code path, and
 * links to the terms and privacy pages. OnCreate builds a RegisterViewModel, sets the layout,
 * optionally swaps in a custom header, fills localized texts, wires the buttons, and finally
 * starts the view model. On the access code path, ProcessAppCode verifies the code and stores the
 * result in _redeemResponse. AfterVerified then routes by the response's next_screen, either
 * directly or after the user accepts a notice. _initialBundle is forwarded to the login and
 * dashboard screens.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Talrolio.SDK;
using Android.Widget;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Talrolio.Native.App.Config;

namespace Talrolio.Native.Droid
{
	[Activity(Label = "Social Talrolio", Theme="@style/Theme.Talrolio", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)] 
	public class OnboardIntroActivity : BaseActivity, IRegisterView
	{
		/// <summary>
		/// Captured in OnCreate and passed to LoginActivity and DashboardActivity when they are
		/// started.
		/// </summary>
		private Bundle _initialBundle;
		/// <summary>
		/// Holds the last successful verification result. AfterVerified dereferences it, so it must
		/// be set before that method runs.
		/// </summary>
		private RedeemResponse _redeemResponse;

		public OnboardIntroActivity() : base("OnboardIntroActivity")
		{
		}

		protected RelativeLayout vwRoot
		{
			get{ return GetControl<RelativeLayout> (Resource.Id.vwRoot); }
		}
		protected LinearLayout vwFooter
		{
			get{ return GetControl<LinearLayout> (Resource.Id.vwFooter); }
		}
		protected TextView btnPrivacy
		{
			get{ return GetControl<TextView> (Resource.Id.btnPrivacy); }
		}
		protected TextView btnTerms
		{
			get{ return GetControl<TextView> (Resource.Id.btnTerms); }
		}
		protected TextView lblCopyright
		{
			get{ return GetControl<TextView> (Resource.Id.lblCopyright); }
		}
		protected Button btnLogin
		{
			get{ return GetControl<Button> (Resource.Id.btnLogin); }
		}
		protected Button btnRegister
		{
			get{ return GetControl<Button> (Resource.Id.btnRegister); }
		}
		protected Button lblAccessCode
		{
			get{ return GetControl<Button> (Resource.Id.lblAccessCode); }
		}
		protected TextView lblHeader
		{
			get{ return GetControl<TextView> (Resource.Id.lblHeader); }
		}
		protected TextView lblSubHeader
		{
			get{ return GetControl<TextView> (Resource.Id.lblSubHeader); }
		}
		protected ImageView imgVegas
		{
			get{ return GetControl<ImageView> (Resource.Id.imgVegas); }
		}
		protected ImageView imgCustomHeader
		{
			get{ return GetControl<ImageView> (Resource.Id.imgCustomHeader); }
		}
		protected ImageView imgMainLogo
		{
			get{ return GetControl<ImageView> (Resource.Id.imgMainLogo); }
		}
		protected ImageView imgMainText
		{
			get{ return GetControl<ImageView> (Resource.Id.imgMainText); }
		}

		public RegisterViewModel ViewModel { get; set; }

		protected override void OnCreate (Bundle savedInstanceState)
		{
			ExecuteMethod("OnCreate", () =>
				{
					base.OnCreate (savedInstanceState);

					ViewModel = new RegisterViewModel (this, String.Empty);
					_initialBundle = this.GetInitialBundle ();

					// The flag is set before Start is called at the end of OnCreate, so it is
					// already in place when the view model starts.
					ViewModel.GenerateEmptyFactionSearchResult = true;

					SetContentView (Resource.Layout.OnboardIntroActivity);

					imgVegas.SetImageResource (TalrolioApplication.VEGAS_IMAGE);

					// A value of zero means no custom header. Any other value shows that image and
					// hides both default logo images.
					if (TalrolioApplication.CUSTOM_LOGO_HEADER != 0)
					{
						imgCustomHeader.SetImageResource (TalrolioApplication.CUSTOM_LOGO_HEADER);
						imgCustomHeader.SetGone(false);
						imgMainLogo.SetGone (true);
						imgMainText.SetGone (true);
					}

					btnPrivacy.Text = ViewModel.Text_PrivacyShort;
					btnTerms.Text = ViewModel.Text_TermsShort;
					lblCopyright.Text = ViewModel.Text_Copyright;
					btnLogin.Text = ViewModel.Text_SignIn;
					btnRegister.Text = ViewModel.Text_CreateAccount;
					lblAccessCode.Text = ViewModel.Text_HaveAccessCode;
					// The access code button is hidden here, although its click handler is still
					// attached below.
					lblAccessCode.SetHidden(true);

					btnLogin.Click += btnLogin_Click;
					btnRegister.Click += btnRegister_Click;
					lblAccessCode.Click += lblAccessCode_Click;
					btnTerms.Click += btnTerms_Click;
					btnPrivacy.Click += btnPrivacy_Click;

					lblHeader.Text = ViewModel.Text_OnboardH1;
					lblSubHeader.Text = ViewModel.Text_OnboardH2;

					// Start is called last, after every label and handler is in place.
					ViewModel.Start();
				});
		}

		protected void DoRegister()
		{
			ExecuteMethod("DoRegister", () =>
				{
					// An empty register URL keeps registration in the app: the identity screen
					// opens with a response that carries only the default faction. Any other value
					// is opened as a link or deep link instead.
					if (String.IsNullOrEmpty(CoreAssumptions.LABEL_REGISTER_URL))
					{
						var route = OnboardIdentityActivity.CreateRoute(new RedeemResponse
							{
								faction_id = CoreAssumptions.DEFAULT_FACTION
							});

						this.StartActivity<OnboardIdentityActivity, OnboardIdentityActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
					}
					else
					{
						Container.ViewPlatform.OpenUrlOrDeepLink(CoreAssumptions.LABEL_REGISTER_URL);
					}
				});
		}

		protected void DoAccessCode()
		{
			ExecuteMethod("DoAccessCode", () =>
				{
					this.StartActivity<OnboardAccessCodeActivity>(false, true);
				});
		}

		protected void DoLogin()
		{
			ExecuteMethod("DoLogin", () =>
				{
					this.StartActivity<LoginActivity> (false, _initialBundle, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
				});
		}

		public bool ProcessAppCode(string code)
		{
			// The verification runs asynchronously, and ProcessAppCode returns true at once,
			// before the result is known.
			ExecuteMethodAsync("ProcessAppCode", async () =>
				{
					HUD.Show(this, ViewModel.Text_General_Loading);
					// Cleared first, so a failed attempt cannot leave an earlier response in place
					// for AfterVerified.
					_redeemResponse = null;

					try
					{
						var response = await TalrolioApp.VerifyAccessCode(new RedeemInput
						{
							code = code
						});

						// Success requires both a successful call and the item's own success flag.
						if (response.IsSuccess() && response.item.success)
						{
							_redeemResponse = response.item;

							HUD.Dismiss();

							// A non-empty validation_message is shown as a notice, and
							// AfterVerified runs only after the user presses OK.
							if (String.IsNullOrEmpty(response.item.validation_message))
							{
								AfterVerified ();
							}
							else
							{
								new AlertDialog.Builder (this)
									.SetTitle (ViewModel.Text_General_Notice)
									.SetMessage (response.item.validation_message)
									.SetPositiveButton (ViewModel.Text_General_OK, (sender, e) =>
									{
										AfterVerified ();
									})
									.Create ().Show ();
							}
						}
						else
						{
							// The error text prefers validation_message and falls back to message.
							// For example, an empty validation_message with message "Code expired"
							// shows "Code expired" with a 3200 duration. If both are empty, or
							// there is no item, the HUD is simply dismissed.
							var message = String.Empty;
							if (response.item != null)
							{
								message = response.item.validation_message;
								if (String.IsNullOrEmpty(message))
								{
									message = response.item.message;
								}
							}

							if(!String.IsNullOrEmpty(message))
							{
								HUD.ShowErrorWithStatus(this, message, 3200);
							}
							else
							{
								HUD.Dismiss();
							}
						}
					}
					catch(Exception)
					{
						// A thrown exception only dismisses the HUD. No error is shown.
						HUD.Dismiss ();
					}
				});

			return true;
		}

		protected void AfterVerified()
		{
			ExecuteMethod("AfterVerified", () =>
				{
					// RedeemScreen.None, and any value without a case, leaves the user on this
					// screen.
					switch (_redeemResponse.next_screen)
					{
					case RedeemScreen.AutoLogin:
						Container.TalrolioApp.LoginAutomatic(_redeemResponse.login_info);
						// After the automatic login, the redeemed faction becomes the recent
						// faction. The callback returns true only when it actually changed the
						// stored value.
						Container.TalrolioApp.ApplyAppPreferences(pref =>
							{
								if(pref.RecentFactionID != _redeemResponse.faction_id)
								{
									pref.RecentFactionID = _redeemResponse.faction_id;
									return true;
								}

								return false;
							});

						this.StartActivity<DashboardActivity>(true, _initialBundle, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
						break;
					case RedeemScreen.Identity:
							{
								var route = OnboardIdentityActivity.CreateRoute(_redeemResponse);

								this.StartActivity<OnboardIdentityActivity, OnboardIdentityActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
							}
						break;
					case RedeemScreen.Account:
							{
								var route = OnboardAccountActivity.CreateRoute(_redeemResponse);

								this.StartActivity<OnboardAccountActivity, OnboardAccountActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
							}
						break;
					case RedeemScreen.Web:
						// The Web case hands target_url to OpenUrlOrDeepLink instead of starting
						// an activity.
						Container.ViewPlatform.OpenUrlOrDeepLink(_redeemResponse.target_url);
						break;
					case RedeemScreen.None:
						break;
					}
				});
		}

		void btnLogin_Click(object sender, EventArgs eventArgs)
		{
			DoLogin ();
		}

		void btnRegister_Click(object sender, EventArgs eventArgs)
		{
			DoRegister ();
		}

		void lblAccessCode_Click(object sender, EventArgs eventArgs)
		{
			DoAccessCode ();
		}

		void btnPrivacy_Click(object sender, EventArgs eventArgs)
		{
			ExecuteMethod("btnPrivacy_Click", () =>
				{
					// The privacy URL comes from the app config, and the page slides up as a sheet
					// rather than from the right.
					var route = WebActivity.CreateRoute(TalrolioApp.AppConfig.PrivacyUrl, ViewModel.Text_PrivacyPolicy);

					this.StartActivity<WebActivity, IDPair>(route, false, true, Resource.Animation.pull_up_sheet, Resource.Animation.fade_out);
				});
		}

		void btnTerms_Click(object sender, EventArgs eventArgs)
		{
			ExecuteMethod("btnTerms_Click", () =>
				{
					var route = WebActivity.CreateRoute(TalrolioApp.AppConfig.TermsUrl, ViewModel.Text_TermsAndConditions);

					this.StartActivity<WebActivity, IDPair>(route, false, true, Resource.Animation.pull_up_sheet, Resource.Animation.fade_out);
				});
		}
	}
}
