/*
 * Backs the profile screen: it keeps an editable copy of the current account, lists one Member per
 * faction the account manages or belongs to, checks the input and sends the profile update.
 * PerformRefreshData fills both the account copy and Data. ValidateProfileAsync and UpdateProfile
 * then read that shared state. Validation runs in one of two modes: either the per-faction
 * handles, or the name and email fields. UpdateProfile does not call ValidateProfileAsync itself,
 * so a caller that wants checking runs it first and looks for an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models.Requests;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Talrolio.Native
{
    public class ProfileViewModel : BaseDataListViewModel<SDK.Models.Member>
    {
        /// <summary>
        /// Makes the first account copy here so bound fields have values before the first refresh
        /// replaces them.
        /// </summary>
        public ProfileViewModel(IDataListViewModelView<Member> view) : base(view, "ProfileViewModel")
        {
            account = JsonConvert.DeserializeObject<AccountInfo>(JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));
        }

        public string Text_DisplayNameWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.What_People_Call_You, "What People Call You"); } }
        public string Text_FirstNameWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.First_name, "First name"); } }
        public string Text_LastNameWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.Last_name, "Last name"); } }
        public string Text_ErrorLoadingImage { get { return TalrolioApp.GetLocalizedText(I18NToken.ErrorLoadingImage, "Error loading image, please try again."); } }
        public string Text_UploadFailed { get { return TalrolioApp.GetLocalizedText(I18NToken.Profile_Image_upload_failed, "Unable to upload image, the rest of your profile will continue to be saved"); } }
        public string Text_ResetPasswordHere { get { return TalrolioApp.GetLocalizedText(I18NToken.ResetPasswordHere, "Reset Password Here"); } }
        public string Text_RecoverPassword { get { return TalrolioApp.GetLocalizedText(I18NToken.Recover, "Recover Password").ToUpper(); } }
        public string Text_TakeNewPhoto { get { return TalrolioApp.GetLocalizedText(I18NToken.Take_a_Photo, "Take a Photo"); } }
        public string Text_ChooseExistingPhoto { get { return TalrolioApp.GetLocalizedText(I18NToken.Choose_Existing, "Choose a Photo"); } }
        public string Text_Uploading { get { return TalrolioApp.GetLocalizedText(I18NToken.Uploading_Photo, "Uploading Photo"); } }
        public string Text_UpdateSuccess { get { return TalrolioApp.GetLocalizedText(I18NToken.Success, "Profile updated successfully."); } }
        public string Text_NameWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.Your_Real_Name, "Your Real Name"); } }
        public string Text_Title { get { return TalrolioApp.GetLocalizedText(I18NToken.Profile, "Profile").ToUpper(); } }
        /// <summary>
        /// Placeholder {0} receives the handle and {1} the faction display name, as filled in by
        /// ValidateProfileAsync.
        /// </summary>
        public string Text_HandleInUse { get { return TalrolioApp.GetLocalizedText(I18NToken._Handle_already_taken_for, "The alias '{0}' is already taken for '{1}'"); } }
        public string Text_InvalidEmail { get { return TalrolioApp.GetLocalizedText(I18NToken.You_must_enter_a_valid_email, "Provided email does not appear to be a valid email"); } }
        public string Text_Send { get { return TalrolioApp.GetLocalizedText(I18NToken.Send, "Send"); } }
        public string Text_MissingEmail { get { return TalrolioApp.GetLocalizedText(I18NToken.You_must_enter_your_email, "You must provide your email"); } }
        public string Text_MissingName { get { return TalrolioApp.GetLocalizedText(I18NToken.You_must_enter_your_name, "You must provide your name"); } }
        public string Text_MissingField { get { return TalrolioApp.GetLocalizedText(I18NToken.You_must_provide_something_for_all_fields, "You must fill out all fields"); } }
        public string Text_UpdateProfile { get { return TalrolioApp.GetLocalizedText(I18NToken.Update_Profile, "Update Profile"); } }
        public string Text_UpdateAliass { get { return TalrolioApp.GetLocalizedText(I18NToken.Profile_Update_Alias, "Update Aliases"); } }
        public string Text_PushSettings { get { return TalrolioApp.GetLocalizedText(I18NToken.PushSettings, "Push Settings"); } }
        public string Text_YourAliases { get { return TalrolioApp.GetLocalizedText(I18NToken.Your_Aliases, "Account Aliases / User Names"); } }
        public string Text_Language { get { return TalrolioApp.GetLocalizedText(I18NToken.Language, "Language"); } }
        /// <summary>
        /// The {0} slot is filled with the localized product name, not with a faction name.
        /// </summary>
        public string Text_AliasHeader { get { return string.Format(TalrolioApp.GetLocalizedText(I18NToken.Profile_Update_Alias_Faction, "Update your handle for each {0} that you are a member of."), TalrolioApp.GetLocalizedTalrolioName()); } }

        /// <summary>
        /// Editable copy of the account; UpdateProfile reads its display_name, first_name,
        /// last_name and email.
        /// </summary>
        public AccountInfo account { get; set; }
        /// <summary>
        /// Passed unchanged as the avatar of the ProfileInput built in UpdateProfile.
        /// </summary>
        public UploadedFile UploadedFile { get; set; }

        public override int ScrollThresholdCount { get { return 10000; } }
        public override int ScrollThresholdSize { get { return 10000; } }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteMethodAsync(nameof(PerformRefreshData), async delegate
            {
                await TalrolioApp.RefreshAccountAsync();
                // Round-tripping through JSON yields a separate AccountInfo, so edits bound to
                // this view model change only the copy and never TalrolioApp.CurrentAccount until
                // UpdateProfile succeeds. This re-reads the account after RefreshAccountAsync,
                // discarding any unsaved edits.
                var account = JsonConvert.DeserializeObject<AccountInfo>(JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));
                this.account = account;
                // Keyed by faction_id so a faction listed in both factions_manager and
                // factions_member yields a single Member. Because the manager list is walked
                // first, its entry supplies member_id and faction for such a faction.
                var members = new Dictionary<Guid, Member>();
                foreach(var host in account.factions_manager)
				{
                    if(!members.ContainsKey(host.faction_id))
					{
                        // A null member_id becomes Guid.Empty.
                        var member = new Member { handle = host.handle, member_id = host.member_id ?? default(Guid), faction_id = host.faction_id, };
                        member.faction = host;
                        members[host.faction_id] = member;
					}
					// Fills a blank handle from a later entry for the same faction. Example:
					// manager entry with handle "" then member entry with handle "ace" gives
					// handle "ace", while faction stays the manager entry's object.
					if(string.IsNullOrEmpty(members[host.faction_id].handle))
					{
                        members[host.faction_id].handle = host.handle;
					}
				}

                // Same merge for member factions; a faction already added from the manager list
                // keeps its Member and only gains a handle if its own was blank.
                foreach (var host in account.factions_member)
                {
                    if (!members.ContainsKey(host.faction_id))
                    {
                        var member = new Member { handle = host.handle, member_id = host.member_id ?? default(Guid), faction_id = host.faction_id, };
                        member.faction = host;
                        members[host.faction_id] = member;
                    }
                    if (string.IsNullOrEmpty(members[host.faction_id].handle))
                    {
                        members[host.faction_id].handle = host.handle;
                    }
                }

                // The whole list is delivered as one result; there is no paging.
                var data = new ListResult<Member>();
                data.items = members.Values.ToList();
                OnDataRetrieved(requestToken, data);
            });
        }

        /// <summary>
        /// Yields a completed false result without fetching, so no further items are ever appended.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformRefreshData), delegate
            {
                return Task.FromResult(false);
            });
        }

        /// <summary>
        /// Returns an empty string when the checked fields pass, otherwise the localized message
        /// for the first failure found.
        /// </summary>
        public Task<string> ValidateProfileAsync(bool validateHandles)
		{
            return ExecuteFunctionAsync(nameof(ValidateProfileAsync), async delegate {
				if(validateHandles)
				{
                    // Blank handles are all checked before any availability request, so one empty
                    // handle stops validation without touching the network.
                    foreach (var member in Data)
                    {
                        if (string.IsNullOrEmpty(member.handle))
                        {
                            return Text_MissingField;
						}
                    }
                    // Availability is checked one faction at a time, awaiting each call, and the
                    // loop stops at the first handle reported as unavailable.
                    foreach(var member in Data)
					{
                        var result = await TalrolioApp.HandleAvailableUnSafeAsync(member.faction_id, member.handle);
						if(!result.IsSuccess())
						{
                            // member.faction is the faction object attached during refresh, which
                            // supplies the display name in the message.
                            return string.Format(Text_HandleInUse, member.handle, member.faction.display_name);
                        }
					}
                }
				else
				{
					// A missing first name and a missing last name give the same message.
					if(string.IsNullOrEmpty(account.first_name))
					{
                        return Text_MissingName;
					}
					if (string.IsNullOrEmpty(account.last_name))
					{
						return Text_MissingName;
					}
					if (string.IsNullOrEmpty(account.last_name))
					{
						return Text_MissingName;
					}
					if (string.IsNullOrEmpty(account.email))
					{
						return Text_MissingEmail;
					}
					// Only the validity result is used; the parsed address is discarded.
					string parsed = string.Empty;
					if(!CoreUtility.IsValidEmail(account.email, out parsed))
					{
                        return Text_InvalidEmail;
					}
				}
                return string.Empty;
            }, null);
        }

        public Task<ItemResult<AccountInfo>> UpdateProfile()
        {
            return ExecuteFunctionAsync(nameof(UpdateProfile), async delegate
            {
                // Built from the edited copy rather than TalrolioApp.CurrentAccount. The members
                // list is a new List over the same Member objects, so handle edits made earlier in
                // the list view are included.
                var profile = new ProfileInput
                {
                    display_name = account.display_name,
                    first_name = account.first_name,
                    last_name = account.last_name,
                    email = account.email,
                    avatar = UploadedFile,
                    members = new List<Member>(Data),
                };
                return await TalrolioApp.ProfileUpdateUnSafe(profile);
            }, null);
        }
    }

    /// <summary>
    /// Plain data holder pairing a UI token and text with a group, its group member and activity;
    /// it carries no behaviour of its own.
    /// </summary>
    public class GroupItem : SDK.Models.SDKModel
    {
        public GroupItem()
        {
        }
        public string ui_token { get; set; }
        public string text { get; set; }

        public GroupMember group_member { get; set; }
        public Group group { get; set; }
        public GroupActivityInfo activity { get; set; }

    }
}
