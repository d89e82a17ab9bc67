using System;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Portrait-only login screen; it registers itself as a global layout listener on vwRoot so
    /// that OnGlobalLayout can show or hide the footer as the soft keyboard appears and disappears.
    /// </summary>
    [Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoginActivity : BaseActivity, IViewModelView, Android.Views.ViewTreeObserver.IOnGlobalLayoutListener
    {
        /// <summary>
        /// Each control property calls GetControl on every access; OnCreate reads them only after
        /// SetContentView has set the layout.
        /// </summary>
        protected RelativeLayout vwRoot => GetControl<RelativeLayout>(Resource.Id.vwRoot);
        protected LinearLayout vwFooter => GetControl<LinearLayout>(Resource.Id.vwFooter);

        protected EditText txtUser => GetControl<EditText>(Resource.Id.txtUser);
        protected EditText txtPassword => GetControl<EditText>(Resource.Id.txtPassword);
        protected TextView lblRegister => GetControl<TextView>(Resource.Id.lblRegister);
        protected TextView lblRecover => GetControl<TextView>(Resource.Id.lblRecover);

        protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);
        protected TextView lblSubHeader => GetControl<TextView>(Resource.Id.lblSubHeader);

        protected TextView btnPrivacy => GetControl<TextView>(Resource.Id.btnPrivacy);
        protected TextView btnTerms => GetControl<TextView>(Resource.Id.btnTerms);

        /// <summary>
        /// btnLogin and btnPrimary both resolve Resource.Id.btnPrimary, so they are the same
        /// button: OnCreate wires the click through btnLogin and sets the text through btnPrimary.
        /// </summary>
        protected Android.Widget.Button btnLogin => GetControl<Android.Widget.Button>(Resource.Id.btnPrimary);

        /// <summary>
        /// btnRecover and btnRegister resolve the same ids as lblRecover and lblRegister, so the
        /// label views themselves are the click targets.
        /// </summary>
        protected TextView btnRecover => GetControl<TextView>(Resource.Id.lblRecover);
        protected TextView btnRegister => GetControl<TextView>(Resource.Id.lblRegister);
        protected TextView lblCopyright => GetControl<TextView>(Resource.Id.lblCopyright);
        protected Android.Widget.Button btnPrimary => GetControl<Android.Widget.Button>(Resource.Id.btnPrimary);
        protected Android.Widget.ImageView imgVegas => GetControl<Android.Widget.ImageView>(Resource.Id.imgVegas);
        protected Android.Widget.ImageView imgCustomHeader => GetControl<Android.Widget.ImageView>(Resource.Id.imgCustomHeader);
        protected Android.Widget.ImageView imgMainLogo => GetControl<Android.Widget.ImageView>(Resource.Id.imgMainLogo);
        protected Android.Widget.ImageView imgMainText => GetControl<Android.Widget.ImageView>(Resource.Id.imgMainText);

        public LoginViewModel ViewModel { get; set; }

        /// <summary>
        /// Bundle captured in OnCreate and forwarded unchanged to DashboardActivity when login
        /// succeeds.
        /// </summary>
        Bundle _initialBundle;

        public LoginActivity() : base($"{nameof(LoginActivity)}")
        {

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.ExecuteMethod($"OnCreate", () =>
            {
                base.OnCreate(savedInstanceState);
                // The view model is created before any view work because the label text set later
                // in OnCreate comes from it; ViewModel.Start runs last, once events, labels and
                // the layout listener are in place.
                ViewModel = new LoginViewModel(this);

                //get inital bundle passed to route from parent
                _initialBundle = this.GetInitialBundle();

                //init view
                SetContentView(Resource.Layout.LoginActivity);

                //setup vegas image
                imgVegas.SetImageResource(TalrolioApplication.VEGAS_IMAGE);

                //set up custom logo header if found
                if (TalrolioApplication.CUSTOM_LOGO_HEADER != 0)
                {
                    // A nonzero CUSTOM_LOGO_HEADER swaps branding: the custom header becomes
                    // visible and the main logo and text images are hidden; with zero the layout's
                    // default visibility is left as is.
                    imgCustomHeader.SetImageResource(TalrolioApplication.CUSTOM_LOGO_HEADER);
                    imgCustomHeader.SetGone(false);
                    imgMainLogo.SetGone(true);
                    imgMainText.SetGone(true);
                }

                //wire up events
                btnLogin.Click += btnLogin_Click;
                btnRecover.Click += btnRecover_Click;
                btnRegister.Click += btnRegister_Click;
                btnPrivacy.Click += btnPrivacy_Click;
                btnTerms.Click += btnTerms_Click;

                //init labels
                btnPrivacy.Text = ViewModel.Text_PrivacyShort;
                btnTerms.Text = ViewModel.Text_TermsShort;
                lblCopyright.Text = ViewModel.Text_Copyright;
                btnPrimary.Text = ViewModel.Text_SignIn;
                lblRecover.Text = ViewModel.Text_ForgotYourPassword;
                txtUser.Hint = ViewModel.Text_General_EmailWatermark;
                txtPassword.Hint = ViewModel.Text_General_PasswordWatermark;
                lblHeader.Text = ViewModel.Text_WelcomeBack;
                lblSubHeader.Text = ViewModel.Text_PleaseSignIn;

                // The two texts are joined with two spaces, and the Text_RegisterHere part is
                // passed to SetStyleSpan with the full text, bold style and the active colour, so
                // that part is styled apart from the prefix.
                var fullText = $"{ViewModel.Text_DontHaveAccount}  {ViewModel.Text_RegisterHere}";
                var spannableString = new SpannableString(fullText);
                spannableString.SetStyleSpan(fullText, ViewModel.Text_RegisterHere, TypefaceStyle.Bold, CoreAssumptions.COLOR_Active.ConvertHexToColor(), null, 0);
                lblRegister.TextFormatted = spannableString;

                //submit on return
                OnReturnExecute(txtPassword, () => DoLogin());

                //hook into global layout
                vwRoot.ViewTreeObserver.AddOnGlobalLayoutListener(this);

                //handle init from view model
                ViewModel.Start();
            });
        }

        protected override void OnResume()
        {
            base.ExecuteMethod($"OnResume", () =>
            {
                base.OnResume();

                // Runs on every resume, not only the first, so the outdated-version check repeats
                // each time the user returns to this screen.
                Container.ViewPlatform.ShowOutDatedMessageIfNeeded(this);
            });
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Sets the slide transition for the exit that base.OnBackPressed has just started.
            this.OverridePendingTransitionDefault(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        /// <summary>
        /// Reached from both the login button and the return key on the password field. Order
        /// matters: the keyboard is hidden, then entries are validated, then the HUD is shown
        /// before the awaited login call; on success the HUD is dismissed and the dashboard opens
        /// with the initial bundle, on failure the HUD shows the response message (or a fallback
        /// text) for 1200.
        /// </summary>
        protected void DoLogin()
        {
            base.ExecuteMethodAsync($"{nameof(DoLogin)}", async () =>
            {
                //hide keyboard
                this.HideKeyboard();

                //validate entries
                if (!IsValid())
                {
                    // Leaving here happens before HUD.Show, so there is no progress HUD to
                    // dismiss; IsValid has already shown its own error.
                    return;
                }

                //show HUD
                HUD.Show(this, ViewModel.Text_LoggingIn);

                //get result
                var response = await TalrolioApp.LoginAsyncSafe(new AuthLoginInput
                {
                    password = txtPassword.Text,
                    user = txtUser.Text
                });

                //check status
                if (response.IsSuccess())
                {
                    //hide hud
                    HUD.Dismiss();

                    //go to dashboard
                    this.StartActivity<DashboardActivity>(true, _initialBundle, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
                }
                else
                {
                    //show error
                    HUD.ShowErrorWithStatus(this, response.GetMessage("Error Processing Request"), 1200);
                }
            });
        }

        /// <summary>
        /// No new activity is started here: this activity is finished with a slide animation,
        /// handing control back to whatever activity is beneath it.
        /// </summary>
        protected void DoRegister()
        {
            base.ExecuteMethod($"{nameof(DoRegister)}", () =>
            {
                //show register page
                this.FinishWithAnimation(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
            });
        }

        /// <summary>
        /// An empty or null string from ViewModel.Validate means the entries passed; any other text
        /// is the error message, shown for 1800 before false is returned, and DoLogin then stops
        /// without contacting the server.
        /// </summary>
        protected bool IsValid()
        {
            return base.ExecuteFunction($"{nameof(IsValid)}", () =>
            {
                //supply
                var errors = ViewModel.Validate(txtUser.Text, txtPassword.Text);

                //check
                if (!string.IsNullOrEmpty(errors))
                {
                    HUD.ShowErrorWithStatus(this, errors, 1800);
                    return false;
                }

                //supply passed
                return true;
            });
        }

        /// <summary>
        /// Opens LOST_PASSWORD_URL in WebActivity titled with the view model's recover-password
        /// text, using the same sheet animation as the privacy and terms links.
        /// </summary>
        protected void DoRecoverPassword()
        {
            base.ExecuteMethod($"{nameof(DoRecoverPassword)}", () =>
            {
                //create route
                var route = WebActivity.CreateRoute(CoreAssumptions.LOST_PASSWORD_URL, ViewModel.Text_RecoverPassword);

                //go to virtual page
                this.StartActivity<WebActivity, IDPair>(route, false, true, Resource.Animation.pull_up_sheet, Resource.Animation.hold);
            });
        }

        /// <summary>
        /// The footer is hidden while the keyboard is judged visible and shown again once it is
        /// judged hidden; the decision comes only from OnGlobalLayout.
        /// </summary>
        protected void SyncKeyboard(bool keyboardVisible)
        {
            base.ExecuteMethod(nameof(SyncKeyboard), () =>
            {
                vwFooter.SetGone(keyboardVisible);
            });
        }

        public void btnLogin_Click(object sender, EventArgs e)
        {
            DoLogin();
        }

        public void btnRecover_Click(object sender, EventArgs e)
        {
            DoRecoverPassword();
        }

        public void btnRegister_Click(object sender, EventArgs e)
        {
            DoRegister();
        }

        /// <summary>
        /// Same flow as DoRecoverPassword, but the URL comes from TalrolioApp.AppConfig.PrivacyUrl.
        /// </summary>
        public void btnPrivacy_Click(object sender, EventArgs e)
        {
            base.ExecuteMethod($"{nameof(btnPrivacy_Click)}", () =>
            {
                //create route
                var route = WebActivity.CreateRoute(TalrolioApp.AppConfig.PrivacyUrl, ViewModel.Text_PrivacyPolicy);

                //go to virtual page
                this.StartActivity<WebActivity, IDPair>(route, false, true, Resource.Animation.pull_up_sheet, Resource.Animation.hold);
            });
        }

        /// <summary>
        /// Same flow as the privacy link, with AppConfig.TermsUrl and the terms-and-conditions
        /// title.
        /// </summary>
        public void btnTerms_Click(object sender, EventArgs e)
        {
            base.ExecuteMethod($"{nameof(btnTerms_Click)}", () =>
            {
                //create route
                var route = WebActivity.CreateRoute(TalrolioApp.AppConfig.TermsUrl, ViewModel.Text_TermsAndConditions);

                //go to virtual page
                this.StartActivity<WebActivity, IDPair>(route, false, true, Resource.Animation.pull_up_sheet, Resource.Animation.hold);
            });
        }

        /// <summary>
        /// Called on every layout pass of vwRoot's view tree. The height difference between the
        /// root view and vwRoot is compared to 250: for example 1920 - 1100 = 820 is above it, so
        /// the footer is hidden, while 1920 - 1850 = 70 is not, so it is shown. Exactly 250 counts
        /// as hidden keyboard.
        /// </summary>
        public void OnGlobalLayout()
        {
            base.ExecuteMethod(nameof(OnGlobalLayout), () =>
            {
                //get heights
                var calculatedHeight = vwRoot.RootView.Height - vwRoot.Height; //full height of layout - total height of layout

                //check
                if (calculatedHeight > 250)
                {
                    //determine of keyboard is visible(async hides as well)
                    SyncKeyboard(true);
                }
                else
                {
                    // Also reached on the first layout pass when no keyboard is up, so the footer
                    // starts visible.
                    SyncKeyboard(false);
                }
            });
        }
    }
}
