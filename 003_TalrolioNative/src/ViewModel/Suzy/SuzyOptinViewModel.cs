/*
 * Builds the rows of a profile opt-in form from the survey manager's account and later writes the
 * edited rows back into that same account's profile, then checks the result. The refresh creates
 * one row per field, with a token for the row kind and a field_id for each editable value.
 * HarvestAndValidateSelf walks the current Data rows and matches on those same field_id values, so
 * the two methods must agree on the ids. Both work on SurveyManager.SuzyAccount.profile_data,
 * which the harvest changes in place before any validation runs. Paging is not used, because the
 * single refresh produces the whole list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.Native.Surveys;

namespace Talrolio.Native.ViewModel.Suzy
{
    public class SuzyOptinViewModel : BaseDataListViewModel<SuzyOptinItem>
    {
        /// <summary>
        /// Row-kind tokens placed in each item's token. TOKEN_IMAGE is also used as the image row's
        /// field_id, which is how the harvest's TOKEN_IMAGE case finds that row.
        /// </summary>
        public const string TOKEN_TEXT = "text";
        public const string TOKEN_HEADER = "header";
        public const string TOKEN_IMAGE = "image";
        public const string TOKEN_INPUT = "input";
        public const string TOKEN_TERMS = "terms";

        public string Text_Account_Disabled => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Account_Disable_Text, "Your account has been disabled or is inactive. Please contact support.");
        public string Text_Saving => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Saving, "Saving Data");
        public string Text_Uploading => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Uploading, "Uploading Photo");
        public string Text_TakeNewPhoto => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Take_Photo, "Take a Photo");
        public string Text_UploadFailed => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Upload_Failed, "Unable to upload image, try again in a few moments");
        public string Text_ChooseExistingPhoto => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Choose_Photo, "Choose a Photo");
        public string Text_SharedProfile => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Shared_Profile, "Create Profile");
        public string Text_IntroConfirm_Text => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Intro_Confirm_Text, "It has been a while since we've validated your information. Please spend a moment to update your profile.");
        public string Text_Intro_Text => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Intro_Text, "Only information provided here is shared. No data from any other part of the app or community is shared.");
        public string Text_Terms_Text => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Terms_Text, "As you would expect, by continuing you agree to the Terms of Service and Privacy Policy.");
        public string Text_TermsOfService => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Terms_Of_Service, "Terms Of Service");
        public string Text_PrivacyPolicy => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Privacy_Policy, "Privacy Policy");

        public string Text_Avatar => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Avatar_Label, "Avatar");
        public string Text_Avatar_Tip => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Avatar_Tip, "A unique photo helps prove you are not a spammer.");
        public string Text_Avatar_Change_Photo => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Avatar_Placeholder, "Change Photo");
        public string Text_FirstName => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_FirstName_Label, "First Name");
        public string Text_FirstName_Tip => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_FirstName_Tip, "The name that people call you.");
        public string Text_LastInitial => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_LastName_Label, "Last Name (initial only)");
        public string Text_LastInitial_Tip => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_LastName_Tip, "Your full last name is not required.");

        public string Text_Email => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Email_Label, "Email");
        public string Text_Email_Tip => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Email_Tip, "Your real e-mail is never shared. Only this fake address is shared.");

        public string Text_Handle => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Handle_Label, "User Name");
        public string Text_Handle_Tip => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Handle_Tip, "This will be used instead of your name when possible.");

        public string Text_Birthdate => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Birthdate_Label, "Birthdate");
        public string Text_Birthdate_Tip => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Birthdate_Tip, "So the system can calculate your age with ease.");

        // Validation strings 
        public string Text_TooYoung => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Too_Young, "You must be 18 years or older.");
        public string Text_BirthDateRequired => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Birthdate_Required, "You must provide your birthdate.");
        public string Text_HandleRequired => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_Handle_Required, "You must provide a username.");
        public string Text_FirstNameRequired => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_FirstName_Required, "You must provide your first name.");
        public string Text_LastNameRequired => this.TalrolioApp.GetLocalizedText(I18NToken.SuzyOptin_LastName_Required, "You must provide your last name.");

        public SurveyManager SurveyManager { get; set; }

        public override int ScrollThresholdCount => 100;
        public override int ScrollThresholdSize => 100;

        public SuzyOptinViewModel(IDataListViewModelView<SuzyOptinItem> view, SurveyManager manager) : base(view, "SuzyOptinViewModel")
        {
            this.SurveyManager = manager;
        }

        /// <summary>
        /// Rebuilds the whole form in a fixed order: intro text, avatar, locked email, first name,
        /// last initial, handle, birthdate, terms, trailing spacer. The result is passed to
        /// OnDataRetrieved as one complete list.
        /// </summary>
        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return this.ExecuteFunction("PerformRefreshData", () =>
            {
                ListResult<SuzyOptinItem> results = new ListResult<SuzyOptinItem>();
                results.items = new List<SuzyOptinItem>();

                // Only a status_reason of exactly "expired" selects the re-confirm wording. Any
                // other status, or a null manager or account at this check, falls back to the
                // plain intro text.
                if (SurveyManager?.SuzyAccount?.status_reason == "expired")
                {
                    results.items.Add(new SuzyOptinItem { token = TOKEN_TEXT, text = this.Text_IntroConfirm_Text });
                }
                else
                {
                    results.items.Add(new SuzyOptinItem { token = TOKEN_TEXT, text = this.Text_Intro_Text });
                }

                results.items.Add(new SuzyOptinItem()
                {
                    token = TOKEN_IMAGE,
                    field_id = TOKEN_IMAGE,
                    field_label = this.Text_Avatar,
                    field_tip = this.Text_Avatar_Tip,
                    field_placeholder = this.Text_Avatar_Change_Photo,
                    field_value = this.SurveyManager.SuzyAccount.profile_data.profile_photo_url,
                });

                // The email row is shown but locked. The harvest has no "email" case, so the value
                // is never written back.
                results.items.Add(new SuzyOptinItem()
                {
                    token = TOKEN_INPUT,
                    field_id = "email",
                    field_label = this.Text_Email,
                    field_tip = this.Text_Email_Tip,
                    field_value = $"{TalrolioApp.CurrentAccount.account_id.ToString().Substring(0, 13)}@mail.example",
                    locked = true
                });

                results.items.Add(new SuzyOptinItem()
                {
                    token = TOKEN_INPUT,
                    field_id = "first_name",
                    field_label = this.Text_FirstName,
                    field_tip = this.Text_FirstName_Tip,
                    field_value = this.SurveyManager.SuzyAccount.profile_data.first_name,
                });

                results.items.Add(new SuzyOptinItem()
                {
                    token = TOKEN_INPUT,
                    field_id = "last_initial",
                    field_label = this.Text_LastInitial,
                    field_tip = this.Text_LastInitial_Tip,
                    field_value = this.SurveyManager.SuzyAccount.profile_data.last_initial
                });

                results.items.Add(new SuzyOptinItem()
                {
                    token = TOKEN_INPUT,
                    field_id = "handle",
                    field_label = this.Text_Handle,
                    field_tip = this.Text_Handle_Tip,
                    field_value = this.SurveyManager.SuzyAccount.profile_data.handle,
                    handle = true
                });

                // When no birthdate is stored, the field starts empty. The harvest skips blank
                // values, so the birthdate stays unset and validation then returns the
                // birthdate-required message.
                string age = string.Empty;
                if (this.SurveyManager.SuzyAccount.profile_data.birthdate.HasValue)
                {
                    // The "/" in a custom format is the current culture's date separator. The
                    // harvest parses with CurrentCulture and the same pattern, so the text
                    // round-trips: 15 March 1990 gives "03/15/1990" where the separator is "/",
                    // and "03.15.1990" where it is ".".
                    age = this.SurveyManager.SuzyAccount.profile_data.birthdate.Value.ToString("MM/dd/yyyy");
                }

                results.items.Add(new SuzyOptinItem()
                {
                    token = TOKEN_INPUT,
                    field_id = "birthdate",
                    field_label = this.Text_Birthdate,
                    field_tip = this.Text_Birthdate_Tip,
                    field_value = age,
                    is_date = true
                });

                results.items.Add(new SuzyOptinItem()
                {
                    token = TOKEN_TERMS,
                    text = this.Text_Terms_Text,
                    terms_text = this.Text_TermsOfService,
                    terms_url = "https://app.example/suzy-terms.html",
                    privacy_text = this.Text_PrivacyPolicy,
                    privacy_url = "https://app.example/suzy-privacy.html"
                });

                // A whitespace-only text row closes the list. It has no field_id, so the harvest's
                // switch ignores it.
                results.items.Add(new SuzyOptinItem { token = TOKEN_TEXT, text = " \n \n " });

                this.OnDataRetrieved(requestToken, results);
                return Task.FromResult(true);
            });
        }

        /// <summary>
        /// Always reports no further data, since the refresh already supplies every row.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return this.ExecuteFunction("PerformGetMoreData", () =>
            {
                return Task.FromResult(false);
            });
        }

        /// <summary>
        /// Returns an empty string when the edited profile is valid, or the localized message for
        /// the first failed check. The account's profile is changed before validation, so the
        /// edited values stay on it even when a message is returned.
        /// </summary>
        public string HarvestAndValidateSelf()
        {
            return this.ExecuteFunction("HarvestAndValidateSelf", () =>
            {
                var suzyAccount = this.SurveyManager.SuzyAccount;

                // Rows whose field_id has no case, such as the email, intro, terms and spacer
                // rows, pass through unchanged.
                foreach (var datum in this.Data)
                {
                    switch (datum.field_id)
                    {
                        case TOKEN_IMAGE:
                            // The photo URL is replaced only by a non-empty value, so an empty
                            // image row keeps the previously stored URL.
                            if (!string.IsNullOrEmpty(datum.field_value))
                            {
                                suzyAccount.profile_data.profile_photo_url = datum.field_value;
                            }
                            break;
                        // Text fields are copied as-is, including empty or null values. Blanks are
                        // caught by the validation below rather than here.
                        case "first_name":
                            suzyAccount.profile_data.first_name = datum.field_value;
                            break;
                        case "last_initial":
                            suzyAccount.profile_data.last_initial = datum.field_value;
                            break;
                        case "handle":
                            suzyAccount.profile_data.handle = datum.field_value;
                            break;
                        case "birthdate":
                            // A blank birthdate is skipped, and so is text neither parse accepts.
                            // In both cases the stored birthdate keeps its earlier value, so it is
                            // never cleared from here.
                            if (!string.IsNullOrWhiteSpace(datum.field_value))
                            {
                                DateTime age = DateTime.UtcNow;
                                // The month-first pattern the refresh writes (MM/dd/yyyy) is tried
                                // first, then the current culture. On failure age is reset to
                                // default, so the UtcNow start value is never used.
                                if (DateTime.TryParseExact(datum.field_value, "MM/dd/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out age)
                                    || DateTime.TryParse(datum.field_value, out age))
                                {
                                    suzyAccount.profile_data.birthdate = age;
                                }
                            }
                            break;
                    }
                }

                #region Validation

                // The checks run in a fixed order and the first failure wins. For example, first
                // name "Ana" with an empty last initial and an empty handle returns the last-name
                // message, not the handle message.
                if (string.IsNullOrWhiteSpace(suzyAccount.profile_data.first_name))
                {
                    return this.Text_FirstNameRequired;
                }
                else if (string.IsNullOrWhiteSpace(suzyAccount.profile_data.last_initial))
                {
                    return this.Text_LastNameRequired;
                }
                else if (string.IsNullOrWhiteSpace(suzyAccount.profile_data.handle))
                {
                    return this.Text_HandleRequired;
                }
                else if (!suzyAccount.profile_data.birthdate.HasValue)
                {
                    return this.Text_BirthDateRequired;
                }
                else
                {
                    // Reached only when a birthdate is present. An age of 18 passes and 17 returns
                    // the too-young message.
                    var age = suzyAccount.profile_data.birthdate.CalculateAge();
                    if(age < 18)
                    {
                        return this.Text_TooYoung;
                    }
                }

                #endregion

                // An empty string is the success signal.
                return string.Empty;
            });
        }
    }
}
