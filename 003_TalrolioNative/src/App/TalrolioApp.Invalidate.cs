/*
 * Drops cached fetch results so that the next fetch of those lists goes to the server again. Each
 * public method names the fetch methods whose cached pages a change makes stale. It passes them to
 * InvalidateMethods, which clears every cache entry whose key begins with the faction, the current
 * account, the method name and an optional suffix.
 */
using System;

namespace Talrolio.Native.App
{
    /// <summary>
    /// Forgetting cached pages, so the next fetch goes to the server: by the fetch methods that
    /// filled them (their cache keys start with the faction, the account and the method name).
    /// </summary>
    public partial class TalrolioApp
    {
        /// <summary>
        /// The prefix follows the same layout as the keys CacheKey builds: faction, account id and
        /// method joined by underscores. With an empty suffix the prefix ends in "MethodName_", so
        /// every argument variant of that method is cleared. A longer name that shares the same
        /// start is kept: clearing ForumTopicFetchAsync leaves ForumTopicsAllFetchAsync entries
        /// alone, because "ForumTopicFetchAsync_" is not their prefix. When signed out, the account
        /// part is empty, just as it is in CacheKey.
        /// </summary>
        void InvalidateMethods(Guid faction_id, string suffix, params string[] methods)
        {
            foreach (var method in methods)
            {
                DataCache.ClearWithPrefix($"{faction_id}_{CurrentAccount?.account_id}_{method}_{suffix}");
            }
        }

        public void DocumentDashboardInvalidateCache(Guid faction_id) => InvalidateMethods(faction_id, "", nameof(DocumentDashboardGetAsync));

        public void FeedItemsInvalidateCache(Guid faction_id) => InvalidateMethods(faction_id, "", nameof(FeedItemsGetRecentAsync), nameof(FeedItemsGetPopularAsync), nameof(FeedItemsGetFavoritesAsync));

        /// <summary>
        /// A non-empty suffix narrows the clearing to entries whose joined arguments start with it.
        /// The default empty suffix clears every entry of all four bulletin methods.
        /// </summary>
        public void BulletinsInvalidateCache(Guid faction_id, string suffix = "") => InvalidateMethods(faction_id, suffix, nameof(BulletinsFetchAsync), nameof(BulletinsUnreadFetchAsync), nameof(BulletinsFavoriteFetchAsync), nameof(BulletinsStackFetchAsync));

        public void BulletinCategoriesInvalidateCache(Guid faction_id) => InvalidateMethods(faction_id, "", nameof(BulletinCategoriesFetchAsync));

        public void FormsInvalidateCache(Guid faction_id, string suffix = "") => InvalidateMethods(faction_id, suffix, nameof(FormsFetchAsync), nameof(FormConfigsGetAsync));

        public void GroupsInvalidateCache(Guid faction_id, string suffix = "") => InvalidateMethods(faction_id, suffix, nameof(GroupsAvailableFetchAsync), nameof(GroupsCurrentFetchAsync), nameof(GroupsActivityFetchAsync));

        public void ForumInvalidateCache(Guid faction_id, string suffix = "") => InvalidateMethods(faction_id, suffix, nameof(ForumThreadsRecentFetchAsync), nameof(ForumTopicsFollowingFetchAsync), nameof(ForumTopicsAllFetchAsync), nameof(ForumThreadsFetchAsync), nameof(ForumTopicFetchAsync), nameof(ForumThreadEntriesFetchAsync));

        public void ConversationsInvalidateCache(Guid faction_id) => InvalidateMethods(faction_id, "", nameof(ConversationsFetchAsync));

        /// <summary>
        /// Only entries whose arguments begin with this conversation id's text are cleared, so
        /// other conversations keep their cached messages.
        /// </summary>
        public void MessagesInvalidateCache(Guid faction_id, Guid conversation_id) => InvalidateMethods(faction_id, conversation_id.ToString(), nameof(MessagesFetchAsync));

        public void NotificationsInvalidateCache(Guid faction_id) => InvalidateMethods(faction_id, "", nameof(NotificationsGetAsync));

        public void OccasionsInvalidateCache(Guid faction_id, string suffix = "") => InvalidateMethods(faction_id, suffix, nameof(OccasionsFetchSelfAsync), nameof(OccasionsFetchSelfListAsync), nameof(OccasionsFetchAllAsync));

        public void OccasionCategoriesInvalidateCache(Guid faction_id, string suffix = "") => InvalidateMethods(faction_id, suffix, nameof(OccasionCategoriesFetchAsync));

        public void ProgramsInvalidateCache(Guid faction_id, string suffix = "") => InvalidateMethods(faction_id, suffix, nameof(ProgramsFetchAsync));

        public void AssignmentsInvalidateCache(Guid faction_id, string suffix = "") => InvalidateMethods(faction_id, suffix, nameof(AssignmentsFetchAsync));

        public void DiscussionsInvalidateCache(Guid faction_id, string suffix = "") => InvalidateMethods(faction_id, suffix, nameof(DiscussionsFetchAsync));

        void PinsInvalidateCache(Guid faction_id) => InvalidateMethods(faction_id, "", nameof(PinCategoryGetForFactionAsync), nameof(PinsGetForCategoryAsync));
    }
}
