/*
 * Builds the push settings list. A refresh fetches the user's settings and turns three opt-out
 * flags named No… into selectable rows, where a selected row means the flag is false. A sample row
 * is added when a faction is present. UpdateSettings goes through the rows currently in Data,
 * matches them by their value string, negates the selection again and sends a new PushSettings.
 * SendTestPush sends a self-push with the current time and the faction id, and reduces the outcome
 * to a bool. Paging is effectively off: getting more data returns false and the scroll thresholds
 * are set high.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.Native
{
    public class PushSettingsViewModel : BaseDataListViewModel<ValuePair>
    {
        #region Tokens

        /// <summary>
        /// ui_tag values: TOKEN_SELECTION marks the toggle rows, and TOKEN_SAMPLE marks the single
        /// test-push row.
        /// </summary>
        public const string TOKEN_SAMPLE = "sample";
        public const string TOKEN_SELECTION = "selection";

        #endregion Tokens

        public PushSettingsViewModel(IDataListViewModelView<ValuePair> view, FactionPublic currentFaction) : base(view, nameof(ProfileViewModel))
        {
            CurrentFaction = currentFaction;
        }

        public string Text_Instruction => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_INSTRUCTION, "Receive push notifications when:");
        public string Text_SendSuccess => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_TEST_PUSH_SUCCESS, "Push sent");
        public string Text_Resetting => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_TEST_RESETTING, "Resetting");
        public string Text_ResetHint => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_TEST_RESET_HINT, "Not working? Try to reset.");
        public string Text_SendError => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_TEST_PUSH_ERROR, "Error");
        public string Text_Send => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_TEST_BUTTON_TITLE, "Send Test");
        public string Text_SendInFormat => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_TEST_BUTTON_WAIT_FORMAT, "Wait ({0})");
        public string Text_Notice => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_NOTICE, "Send yourself a test notification to ensure your notifications are working.");
        public string Text_UpdateSuccess => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_SAVED_MESSAGE, "Settings Saved");
        public string Text_CommentAddedToOwned => TalrolioApp.GetLocalizedText(I18NToken.PUSH_COMMENT_ADDED_TO_OWNED, "Someone comments on your posts.");
        public string Text_MentionedInComment => TalrolioApp.GetLocalizedText(I18NToken.PUSH_MENTIONED_IN_COMMENT, "Someone mentions you in a comment.");
        public string Text_CommentAddedToParticipating => TalrolioApp.GetLocalizedText(I18NToken.PUSH_COMMENT_ADDED_TO_PARTICIPATING, "Someone comments on a post you have commented on.");
        public string Text_Title => TalrolioApp.GetLocalizedText(I18NToken.PUSH_SETTINGS_SCREEN_TITLE, "Push Settings").ToUpper();

        public PushSettings PushSettings { get; set; }
        public FactionPublic CurrentFaction { get; set; }

        /// <summary>
        /// Both thresholds are 10000, and PerformGetMoreData never loads anything, so the list is
        /// built in one refresh.
        /// </summary>
        public override int ScrollThresholdCount => 10000;
        public override int ScrollThresholdSize => 10000;

        #region Methods

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteMethodAsync("PerformRefreshData", async () =>
            {
                // settings.item is used without a success check, and PushSettings keeps the
                // fetched object for the view.
                var settings = await TalrolioApp.PushSettingGetAsync();
                PushSettings = settings.item;
                var data = new ListResult<ValuePair>();

                // The value string also serves as the key that UpdateSettings matches on. For
                // example, NoMentionedInComment = false gives a selected "mentions" row.
                data.items.Add(new ValuePair() { ui_tag = TOKEN_SELECTION, name = Text_CommentAddedToOwned, value = "NoCommentAddedToOwned", ui_selected = !PushSettings.NoCommentAddedToOwned });
                data.items.Add(new ValuePair() { ui_tag = TOKEN_SELECTION, name = Text_MentionedInComment, value = "NoMentionedInComment", ui_selected = !PushSettings.NoMentionedInComment });
                data.items.Add(new ValuePair() { ui_tag = TOKEN_SELECTION, name = Text_CommentAddedToParticipating, value = "NoCommentAddedToParticipating", ui_selected = !PushSettings.NoCommentAddedToParticipating });

                // The sample row has no value, so UpdateSettings skips it when mapping rows back
                // to flags.
                if (CurrentFaction != null)
                {
                    data.items.Add(new ValuePair() { ui_tag = TOKEN_SAMPLE });
                }

                // The list is built in full and handed to the base class with the caller's request
                // token.
                OnDataRetrieved(requestToken, data);
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction("PerformRefreshData", () =>
            {
                // Returns false with no request made, which means there is no further page.
                return Task.FromResult(false);
            });
        }

        public Task<ItemResult<PushSettings>> UpdateSettings()
        {
            return ExecuteFunction("UpdateSettings", () =>
            {
                // Starts from a new object, so any flag whose row is missing from Data keeps the
                // PushSettings default instead of the fetched value.
                var settings = new PushSettings();

                // Data holds the rows as the user last toggled them, so the update reflects the
                // current selections.
                foreach (ValuePair pair in Data)
                {
                    if (pair.value == "NoCommentAddedToOwned")
                    {
                        settings.NoCommentAddedToOwned = !pair.ui_selected;
                    }

                    if (pair.value == "NoMentionedInComment")
                    {
                        settings.NoMentionedInComment = !pair.ui_selected;
                    }

                    if (pair.value == "NoCommentAddedToParticipating")
                    {
                        settings.NoCommentAddedToParticipating = !pair.ui_selected;
                    }
                }

                // Returns the update task directly. Whether the save succeeded is left to the
                // caller through the ItemResult.
                return TalrolioApp.PushSettingUpdateUnSafe(settings);
            });
        }

        public Task<bool> SendTestPush()
        {
            return ExecuteFunctionAsync("SendTestPush", async () =>
            {
                try
                {
                    // The stamp is the local time as a string, and faction_id is read from
                    // CurrentFaction, which must be non-null here.
                    var result = await TalrolioApp.SelfPushUnsafeAsync(new PushTestInput()
                    {
                        stamp = DateTimeOffset.Now.ToString(),
                        faction_id = CurrentFaction.faction_id,
                    });

                    // A result that is not a success gives false, just as an exception does below.
                    if (result.IsSuccess())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            });
        }
        #endregion Methods
    }
}
