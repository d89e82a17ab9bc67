/*
 * Texts for the sign-in screen and the check of what was typed before the sign-in is sent. Each
 * text is fetched from TalrolioApp on every read, with an English fallback. Some texts are
 * upper-cased on every read as well. Validate reports only the first missing field.
 */
using System;
using Talrolio.SDK;

namespace Talrolio.Native
{
    /// <summary>
    /// The sign-in screen's texts and the check of what was typed before the sign-in is sent.
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        public LoginViewModel(IViewModelView view)
            : base(view, nameof(LoginViewModel))
        {
        }

        public string Text_WelcomeBack => TalrolioApp.GetLocalizedText(I18NToken.WelcomeBack, "Welcome back");
        public string Text_PleaseSignIn => TalrolioApp.GetLocalizedText(I18NToken.PleaseSignIn, "Please sign in to continue");
        /// <summary>
        /// ToUpper applies to the localized text and to the fallback alike, and uses the current
        /// culture.
        /// </summary>
        public string Text_SignIn => TalrolioApp.GetLocalizedText(I18NToken.SignIn, "Sign In").ToUpper();
        public string Text_LoggingIn => TalrolioApp.GetLocalizedText(I18NToken.LoggingIn, "Signing in...");
        public string Text_ForgotYourPassword => TalrolioApp.GetLocalizedText(I18NToken.ForgotYourPassword, "Forgot your password?");
        public string Text_RecoverPassword => TalrolioApp.GetLocalizedText(I18NToken.RecoverPassword, "Recover Password");
        public string Text_DontHaveAccount => TalrolioApp.GetLocalizedText(I18NToken.Login_DontHaveAccount, "Don't have an account?");
        public string Text_RegisterHere => TalrolioApp.GetLocalizedText(I18NToken.Login_RegisterHere, "Register here");
        public string Text_MissingUser => TalrolioApp.GetLocalizedText(I18NToken.Login_MissingUser, "You must provide your email");
        public string Text_MissingPassword => TalrolioApp.GetLocalizedText(I18NToken.Login_MissingPassword, "You must provide your password");
        public string Text_PrivacyShort => TalrolioApp.GetLocalizedText(I18NToken.Register_PrivacyShort, "Privacy");
        public string Text_TermsShort => TalrolioApp.GetLocalizedText(I18NToken.Register_TermsShort, "Terms");
        public string Text_PrivacyPolicy => TalrolioApp.GetLocalizedText(I18NToken.Register_PrivacyPolicy, "Privacy Policy").ToUpper();
        public string Text_TermsAndConditions => TalrolioApp.GetLocalizedText(I18NToken.Register_TermsAndConditions, "Terms & Conditions").ToUpper();
        public string Text_Copyright => CoreAssumptions.COPYRIGHT;

        /// <summary>
        /// The message for what is missing, user first; empty when both are given.
        /// </summary>
        public string Validate(string user, string password)
        {
            return ExecuteFunction(nameof(Validate), () =>
            {
                // A user that is only whitespace counts as missing, but the password is tested
                // only for null or empty, so "   " passes as a password.
                if (string.IsNullOrWhiteSpace(user))
                {
                    return Text_MissingUser;
                }
                if (string.IsNullOrEmpty(password))
                {
                    return Text_MissingPassword;
                }
                // An empty string means both fields are present.
                return string.Empty;
            });
        }
    }
}
