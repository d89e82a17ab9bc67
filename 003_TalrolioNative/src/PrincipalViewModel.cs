/*
 * Backs a profile editing screen. The constructor copies the given principal into an editable
 * PrincipalInput, the view edits that copy and sets UploadedFile, ValidateProfile checks the
 * required names, and UpdateProfile sends the copy. Localized properties supply labels, help text
 * and error messages, and the title and recover-password labels are upper-cased. Because edits go
 * to the copy, the Principal object passed in is not changed by this model.
 */
using System;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Droid;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Realms;
using Talrolio.Native.Droid;

using Java.Util;
using Newtonsoft.Json;
using Suzy.SDK.Models;
using Android.Content.Res;

namespace Talrolio.Native {
    public class PrincipalViewModel : BaseViewModel<IViewModelView> {

        /// <summary>
        /// A Json.NET round trip produces an independent PrincipalInput, so edits on the screen do
        /// not touch the caller's object. Only members that serialize and map by name onto
        /// PrincipalInput are carried across.
        /// </summary>
        public PrincipalViewModel(IViewModelView view, Principal principal) : base(view, "PrincipalViewModel") {
            //Mke a deep copy of the principal
            this.principal = JsonConvert.DeserializeObject<PrincipalInput>(JsonConvert.SerializeObject(principal));

        }
        public String Text_PreparingPhoto {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Common__001, "Preparing photo.."); }
        }

        public String Text_DisplayName {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__001, "Display Name"); }
        }
        public String Text_FullName {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__002, "Full Name"); }
        }
        public String Text_DisplayName_Help {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__003, "People in the community see this"); }
        }
        public String Text_FullName_Help {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__004, "Only staff sees this"); }
        }
        public String Text_ErrorLoadingImage {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__005, "Error loading image, please try again."); }
        }
        public String Text_UploadFailed {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__006, "Unable to upload image, the rest of your profile will continue to be saved"); }
        }
        public String Text_ResetPasswordHere {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Login__053, "Reset Password Here"); }
        }
        /// <summary>
        /// ToUpper runs after localization, so the translated text is upper-cased using the current
        /// culture.
        /// </summary>
        public String Text_RecoverPassword {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Login__009, "Recover Password").ToUpper(); }
        }
        public String Text_TakeNewPhoto {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__008, "Take a Photo"); }
        }
        public String Text_ChooseExistingPhoto {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__009, "Choose a Photo"); }
        }
        public String Text_Uploading {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__010, "Uploading Photo"); }
        }
        public String Text_UpdateSuccess {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__011, "Profile updated successfully."); }
        }
        public String Text_NameWatermark {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Shim__049, "Your Real Name"); }
        }
        public String Text_Title {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__012, "Profile").ToUpper(); }
        }
        public String Text_HandleInUse {
            // This is a format string with two placeholders: {0} takes the alias and {1} what it
            // is taken for. Callers must supply both arguments to String.Format.
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__013, "The alias '{0}' is already taken for '{1}'"); }
        }
        public String Text_InvalidEmail {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Login__022, "Provided email does not appear to be a valid email"); }
        }
        public String Text_Send {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Common__160, "Send"); }
        }
        public String Text_MissingEmail {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Login__015, "You must provide your email"); }
        }
        public String Text_MissingName {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Login__021, "You must provide your name"); }
        }
        public String Text_MissingField {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Login__017, "You must fill out all fields"); }
        }
        public String Text_UpdateProfile {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__015, "Update Profile"); }
        }
        public String Text_UpdateAliass {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__074, "Update Aliases"); }
        }
        public String Text_PushSettings {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__017, "Push Settings"); }
        }
        public String Text_YourAliases {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__019, "Account Aliases / User Names"); }
        }
        public String Text_Language {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Profile__073, "Language"); }
        }

        /// <summary>
        /// The localized app name fills {0} on every read, because the string is formatted again
        /// each time.
        /// </summary>
        public String Text_AliasHeader {
            get { return String.Format(TalrolioApp.GetLocalizedText(I18NToken.Profile__081, "Update your handle for each {0} that you are a member of."), TalrolioApp.GetLocalizedTalrolioName()); }
        }
        /// <summary>
        /// This is the editable copy built by the constructor; ValidateProfile reads it and
        /// UpdateProfile sends it.
        /// </summary>
        public PrincipalInput principal { get; set; }
        /// <summary>
        /// UpdateProfile copies this onto principal.uploaded_avatar, so a null here is sent as a
        /// null avatar field.
        /// </summary>
        public UploadedFile UploadedFile { get; set; }

        /// <summary>
        /// Returns the message for a missing name, or an empty string when the profile passes.
        /// full_name is checked first, and an empty full name or an empty display name both yield
        /// Text_MissingName.
        /// </summary>
        public string ValidateProfile() {
            return ExecuteFunction<string>("ValidateProfile", () => {
                if (string.IsNullOrEmpty(principal.full_name)) {
                    return Text_MissingName;
                } else if (string.IsNullOrEmpty(principal.display_name)) {
                    return Text_MissingName;
                }
                return string.Empty;
            });
        }

        public async Task<ItemResult<Principal>> UpdateProfile() {
            return await ExecuteFunctionAsync<ItemResult<Principal>>("UpdateProfile", async () => {
                // The upload is attached at send time, not when the photo is chosen, so the latest
                // UploadedFile goes out even if the view set it after other edits.
                principal.uploaded_avatar = this.UploadedFile;
                return await TalrolioApp.PrincipalUpdateUnSafe(principal);
            });
        }
    }
}
