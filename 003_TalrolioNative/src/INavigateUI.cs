/*
 * Navigation contract that routes the UI to factions, remarks, comments, conversations, occasions,
 * account, billing, profiles, topics and threads, and applies app codes. Most targets take string
 * ids that start with a faction id. NavigateToProfile takes a Guid instead, and the conversation
 * object, thread entry id and rank are optional.
 */
using System;
using Talrolio.SDK.Models;
namespace Talrolio.Native
{
    public interface INavigateUI
    {
        void NavigateToFaction(string faction_id);
        void NavigateToRemarks(string faction_id, string bulletin_id, string remark_id);
        void NavigateToProgramRemarks(string faction_id, string program_id, string program_remark_id);
        void NavigateToComments(string faction_id, string feed_item_id, string comment_id);
        void NavigateToConversation(string faction_id, string conversation_id, Conversation conversation = null);

        void NavigateToOccasion(string faction_id, string occasion_id);
        void NavigateToOccasionRemarks(string faction_id, string occasion_id, string occasion_remark_id);

        void NavigateToAccount();
        void NavigateToBilling();
        void NavigateToProfile(Guid faction_id, AccountSimple account);
        void NavigateToTopic(string faction_id, string topic_id);
        void NavigateToThread(string faction_id, string thread_id, string entry_id = null, int? rank = null);
        void ApplyAppCode(string code);
    }
}
