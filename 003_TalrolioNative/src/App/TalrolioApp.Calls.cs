/*
 * Maps each server operation for a faction onto one method that builds its SDK call inside a
 * lambda, so GetSDKAuthenticated resolves the authenticated client only when the wrapping helper
 * runs that lambda. Keyed reads give DataCache.WithRefreshAsync a key from CacheKey (the faction
 * id, the method's own name through nameof, then the arguments that shape the result), together
 * with allowStale, force and the deferred call. Other reads go through FetchAsync, whose lambda
 * awaits the SDK and passes the result on to onFetched, or through CallAsync and CallUnsafeAsync,
 * whose task carries the result itself. Writes wrap their call in Invalidating, paired with a
 * callback that names the faction's cache groups to clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Suzy.SDK.Models;
using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native.App
{
    /// <summary>
    /// The calls of the faction's content over the SDK: fetches that hand data to onFetched go
    /// through the data cache (cached data first when stale data is allowed, then live data);
    /// the other calls return the server's result.
    /// </summary>
    public partial class TalrolioApp
    {
        /// <summary>
        /// The key is the faction, this method's name and page_size; page_size goes only into the
        /// key, because GetDashboardAsync takes just the faction id. A null allowStale becomes
        /// true, and force is passed as given.
        /// </summary>
        public Task<bool> FactionDashboardGetAsync(Guid faction_id, bool? allowStale, bool force, int page_size, FetchedDelegate<ItemResult<SeatDashboard>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(CacheKey(faction_id, nameof(FactionDashboardGetAsync), page_size), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Seats.GetDashboardAsync(faction_id));
        }

        /// <summary>
        /// No cache key: FetchAsync runs the async lambda, which awaits the seat package and only
        /// then hands it to onFetched, while the bool that comes back is produced by FetchAsync
        /// itself.
        /// </summary>
        public Task<bool> SeatPackageGetAsync(Guid faction_id, Guid seat_package_id, Action<ItemResult<SeatPackage>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(await GetSDKAuthenticated(faction_id).SeatPackage.GetSeatPackageAsync(seat_package_id)));
        }

        /// <summary>
        /// The result comes straight back from CallUnsafeAsync. faction_id is used only to obtain
        /// the authenticated client, and the SDK call itself takes just seat_package_item_id.
        /// </summary>
        public Task<ItemResult<Talrolio.SDK.Shared.Models.Responses.SigningInfo>> GetSigningInfoUnsafeAsync(Guid faction_id, Guid seat_package_item_id, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).SeatPackageItems.GetForSigningAsync(seat_package_item_id));
        }

        /// <summary>
        /// Invalidating pairs the signing call with DocumentDashboardInvalidateCache for the same
        /// faction; allow_remind is forwarded unchanged to SignAsync.
        /// </summary>
        public Task<ItemResult<SendDocumentResult>> SignDocumentUnsafeAsync(Guid faction_id, Guid seat_package_item_id, bool allow_remind, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Documents.SignAsync(seat_package_item_id, allow_remind)), () => DocumentDashboardInvalidateCache(faction_id));
        }

        /// <summary>
        /// Mirrors FactionDashboardGetAsync over SeatPackages: page_size only shapes the cache key,
        /// and a null allowStale defaults to true.
        /// </summary>
        public Task<bool> DocumentDashboardGetAsync(Guid faction_id, bool? allowStale, bool force, int page_size, FetchedDelegate<ItemResult<SeatPackageDashboard>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(CacheKey(faction_id, nameof(DocumentDashboardGetAsync), page_size), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).SeatPackages.GetDashboardAsync(faction_id));
        }

        /// <summary>
        /// Synchronous: the SDK client builds the URL directly, with no wrapper around the call, so
        /// there is no onFetching signal and no cache key; download defaults to false and is passed
        /// through.
        /// </summary>
        public string GenerateDownloadUrl(Guid faction_id, Guid seat_package_item_id, bool download = false)
        {
            return GetSDKAuthenticated(faction_id).Documents.GenerateDownloadUrl(seat_package_item_id, download);
        }

        /// <summary>
        /// History page for one item, with no cache key; requestToken is handed back to onFetched
        /// unchanged beside the result, so the callback can match a page to the request that asked
        /// for it.
        /// </summary>
        public Task<bool> DocumentHistoryGetForSeatPackageItemAsync(RequestToken requestToken, Guid faction_id, Guid seat_package_item_id, int skip, int take, Action<RequestToken, ListResult<DocumentHistory>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).DocumentHistory.GetDocumentHistoryBySeatPackageItemAsync(seat_package_item_id, skip, take)));
        }

        /// <summary>
        /// Faction-wide counterpart of the item history above, with skip and take passed straight
        /// to GetForFactionAccountAsync and requestToken handed back the same way.
        /// </summary>
        public Task<bool> DocumentHistoryGetForFactionAsync(RequestToken requestToken, Guid faction_id, int skip, int take, Action<RequestToken, ListResult<DocumentHistory>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).DocumentHistories.GetForFactionAccountAsync(faction_id, skip, take)));
        }

        /// <summary>
        /// Unless the caller overrides them, the upload URL is requested for verb PUT and content
        /// type multipart/form-data, with target_id and parent_id left null; nothing is cached or
        /// invalidated here.
        /// </summary>
        public Task<ItemResult<PreSignedUrl>> PresignedUrlGetUnsafeAsync(Guid faction_id, AssetType asset_type, MediaTarget media_target, string name, Guid? target_id = null, Guid? parent_id = null, string verb = "PUT", string content_type = "multipart/form-data", Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Media.GetTemporaryUploadUrl(asset_type, media_target, name, target_id, parent_id, verb, content_type));
        }

        /// <summary>
        /// Makes the same GetTemporaryUploadUrl call, with the same defaults, as
        /// PresignedUrlGetUnsafeAsync, authenticated through faction_id.
        /// </summary>
        public Task<ItemResult<PreSignedUrl>> PresignedUrlGetForNewUserUnsafeAsync(AccountInfo account, Guid faction_id, AssetType asset_type, MediaTarget media_target, string name, Guid? target_id = null, Guid? parent_id = null, string verb = "PUT", string content_type = "multipart/form-data", Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Media.GetTemporaryUploadUrl(asset_type, media_target, name, target_id, parent_id, verb, content_type));
        }

        /// <summary>
        /// No cache key is built; CallAsync returns the principal's ItemResult as the SDK gave it.
        /// </summary>
        public Task<ItemResult<Principal>> PrincipalGetById(Guid faction_id, Guid principal_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Principal.GetPrincipalAsync(principal_id));
        }

        /// <summary>
        /// The invalidation callback names both FeedItems and Groups for this faction, the same
        /// pair used by the post and comment writes and by feed item deletion below.
        /// </summary>
        public Task<ActionResult> FeedItemApproveAsync(Guid faction_id, Guid feed_item_id, bool approved, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).FeedItems.SetModeration(feed_item_id, approved)), () => { FeedItemsInvalidateCache(faction_id); GroupsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// faction_id is read from info both for the client and for the groups invalidated; both
        /// reads sit inside lambdas, so they happen when the helpers run them.
        /// </summary>
        public Task<ItemResult<Post>> PostTextCreateAsync(PostCreateInput info, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(info.faction_id).Posts.CreateTextPostAsync(info)), () => { FeedItemsInvalidateCache(info.faction_id); GroupsInvalidateCache(info.faction_id); });
        }

        /// <summary>
        /// Same flow and invalidation as PostTextCreateAsync, through CreatePhotoPostAsync.
        /// </summary>
        public Task<ItemResult<Post>> PostPhotoCreateAsync(PostCreateInput info, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(info.faction_id).Posts.CreatePhotoPostAsync(info)), () => { FeedItemsInvalidateCache(info.faction_id); GroupsInvalidateCache(info.faction_id); });
        }

        /// <summary>
        /// Same flow and invalidation as PostTextCreateAsync, through CreateVideoPostAsync.
        /// </summary>
        public Task<ItemResult<Post>> PostVideoCreateAsync(PostCreateInput info, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(info.faction_id).Posts.CreateVideoPostAsync(info)), () => { FeedItemsInvalidateCache(info.faction_id); GroupsInvalidateCache(info.faction_id); });
        }

        /// <summary>
        /// post.post_id selects the post, and the whole post object is sent as its new content; the
        /// faction comes from the parameter rather than from post.
        /// </summary>
        public Task<ItemResult<Post>> PostUpdateContentAsync(Guid faction_id, PostCreateInput post, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Posts.UpdatePostContentAsync(post.post_id, post)), () => { FeedItemsInvalidateCache(faction_id); GroupsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// Reads the editable form of a post through CallAsync; no cache key is built and nothing
        /// is invalidated.
        /// </summary>
        public Task<ItemResult<Post>> PostGetForEditAsync(Guid faction_id, Guid post_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Posts.GetForEditAsync(post_id));
        }

        /// <summary>
        /// One feed item returned directly; unlike the feed lists below, it gets no DataCache key.
        /// </summary>
        public Task<ItemResult<FeedItem>> FeedItemGetAsync(Guid faction_id, Guid feed_item_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).FeedItem.GetFeedItemAsync(feed_item_id));
        }

        /// <summary>
        /// The key holds text_only, skip and take under this method's name, so a text-only feed and
        /// the full feed, and pages such as skip 0 take 20 versus skip 20 take 20, are requested
        /// under different keys; text_only is also forwarded to the SDK by name.
        /// </summary>
        public Task<bool> FeedItemsGetRecentAsync(RequestToken requestToken, Guid faction_id, bool text_only, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<FeedItem>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(FeedItemsGetRecentAsync), text_only, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).FeedItems.GetFeedItemForAccountAsync(faction_id, skip, take, text_only: text_only));
        }

        /// <summary>
        /// Calls the same GetFeedItemForAccountAsync as the recent feed, but without text_only; its
        /// own method name in the key keeps its pages apart from the recent feed's.
        /// </summary>
        public Task<bool> FeedItemsGetPopularAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<FeedItem>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(FeedItemsGetPopularAsync), skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).FeedItems.GetFeedItemForAccountAsync(faction_id, skip, take));
        }

        /// <summary>
        /// The favorites list, keyed by skip and take under this method's name, calling
        /// GetFeedItemByFactionFavoritesAsync.
        /// </summary>
        public Task<bool> FeedItemsGetFavoritesAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<FeedItem>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(FeedItemsGetFavoritesAsync), skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).FeedItems.GetFeedItemByFactionFavoritesAsync(faction_id, skip, take));
        }

        /// <summary>
        /// Likes invalidate FeedItems only, not Groups, unlike creating or deleting posts.
        /// </summary>
        public Task<ActionResult> FeedItemLikeUnSafeAsync(Guid faction_id, Guid feed_item_id, bool like, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).FeedItems.SetLike(feed_item_id, like)), () => FeedItemsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Spam marking, like liking, invalidates FeedItems only.
        /// </summary>
        public Task<ActionResult> FeedItemSpamUnSafeAsync(Guid faction_id, Guid feed_item_id, bool spam, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).FeedItems.SetSpam(feed_item_id, spam)), () => FeedItemsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Favoriting also invalidates FeedItems only.
        /// </summary>
        public Task<ActionResult> FeedItemFavoriteUnSafeAsync(Guid faction_id, Guid feed_item_id, bool favorite, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).FeedItems.SetFavorite(feed_item_id, favorite)), () => FeedItemsInvalidateCache(faction_id));
        }

        /// <summary>
        /// The SDK call is DeleteFeedItemForSpamAsync with the reason passed through; FeedItems and
        /// Groups are invalidated.
        /// </summary>
        public Task<ActionResult> FeedItemDeleteAsync(Guid faction_id, Guid feed_item_id, string reason, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).FeedItems.DeleteFeedItemForSpamAsync(feed_item_id, reason)), () => { FeedItemsInvalidateCache(faction_id); GroupsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// comment.comment_id selects the comment and the whole comment is sent. The comment lists
        /// below are fetched with no cache key, and the invalidation names FeedItems and Groups.
        /// </summary>
        public Task<ItemResult<Comment>> CommentUpdateContentAsync(Guid faction_id, Comment comment, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Comments.UpdateCommentContentAsync(comment.comment_id, comment)), () => { FeedItemsInvalidateCache(faction_id); GroupsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// A new comment, with the same invalidation pair as the post writes.
        /// </summary>
        public Task<ItemResult<Comment>> CommentCreateAsync(Guid faction_id, Comment comment, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Comment.CreateCommentAsync(comment)), () => { FeedItemsInvalidateCache(faction_id); GroupsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// Comment pages go through FetchAsync with no key; skip and take are passed through, and
        /// requestToken comes back with the page.
        /// </summary>
        public Task<bool> CommentsGetAsync(RequestToken requestToken, Guid faction_id, Guid feed_item_id, int skip, int take, Action<RequestToken, ListResult<Comment>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).Comment.GetCommentByFeedItemAsync(feed_item_id, skip, take)));
        }

        /// <summary>
        /// Asks for the feed item's comments up to comment_id, with take passed by name. The
        /// callback has the same type as CommentsGetAsync's, so one handler can serve both.
        /// </summary>
        public Task<bool> CommentsGetUntilFoundAsync(RequestToken requestToken, Guid faction_id, Guid feed_item_id, Guid comment_id, int take, Action<RequestToken, ListResult<Comment>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).Comments.GetCommentsUntilAsync(feed_item_id, comment_id, take: take)));
        }

        /// <summary>
        /// Deletes by comment_id and invalidates FeedItems and Groups.
        /// </summary>
        public Task<ActionResult> CommentDeleteAsync(Guid faction_id, Guid comment_id, string reason, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Comment.DeleteCommentAsync(comment_id)), () => { FeedItemsInvalidateCache(faction_id); GroupsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// The EntryInput sent wraps an Entry that holds only entry_id and text, so any other Entry
        /// field keeps its default in the request; forum caches for the faction are invalidated.
        /// </summary>
        public Task<ItemResult<Entry>> EntryUpdateTextAsync(Guid faction_id, Guid entry_id, string text, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Entries.ChangeEntryAsync(entry_id, new EntryInput { entry = new Entry { entry_id = entry_id, text = text } })), () => ForumInvalidateCache(faction_id));
        }

        /// <summary>
        /// Removes the entry by id and invalidates the faction's forum group.
        /// </summary>
        public Task<ActionResult> EntryDeleteAsync(Guid faction_id, Guid entry_id, string reason, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Entries.RemoveEntryAsync(entry_id)), () => ForumInvalidateCache(faction_id));
        }

        /// <summary>
        /// The faction's survey-intro bulletin, returned directly with no cache key.
        /// </summary>
        public Task<ItemResult<Bulletin>> GetBulletinForSurveyIntroAsync(Guid faction_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.GetForSurveyIntroAsync(faction_id));
        }

        /// <summary>
        /// bulletin_category_id and include_archived join skip and take in the key and both reach
        /// the SDK; a null category is passed on as null by name.
        /// </summary>
        public Task<bool> BulletinsFetchAsync(RequestToken requestToken, Guid faction_id, Guid? bulletin_category_id, bool include_archived, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Bulletin>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(BulletinsFetchAsync), bulletin_category_id, include_archived, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.GetBulletinForFactionAccount(faction_id, include_archived, bulletin_category_id: bulletin_category_id, skip: skip, take: take));
        }

        /// <summary>
        /// Unread bulletins, keyed by skip and take only.
        /// </summary>
        public Task<bool> BulletinsUnreadFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Bulletin>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(BulletinsUnreadFetchAsync), skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.GetBulletinByFactionUnreadAsync(faction_id, skip, take));
        }

        /// <summary>
        /// Favorite bulletins, keyed by skip and take only.
        /// </summary>
        public Task<bool> BulletinsFavoriteFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Bulletin>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(BulletinsFavoriteFetchAsync), skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.GetBulletinByFactionFavoritesAsync(faction_id, skip, take));
        }

        /// <summary>
        /// Calls the general bulletin query positionally, with include_archived false, stack, a
        /// null category, skip and take; the key holds stack, skip and take.
        /// </summary>
        public Task<bool> BulletinsStackFetchAsync(RequestToken requestToken, Guid faction_id, int stack, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Bulletin>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(BulletinsStackFetchAsync), stack, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.GetBulletinForFactionAccount(faction_id, false, stack, null, skip, take));
        }

        /// <summary>
        /// Keyed by the faction and the method name alone, so there is one entry per faction and no
        /// paging arguments.
        /// </summary>
        public Task<bool> BulletinCategoriesFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<BulletinCategory>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(BulletinCategoriesFetchAsync)), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).BulletinCategories.GetBulletinCategoryForFactionAsync(faction_id));
        }

        /// <summary>
        /// allowStale is fixed at true and force at false, so callers of this method can never
        /// force a refresh of an entity kind; entity_kind_id completes the key.
        /// </summary>
        public Task<bool> EntityKindGetAsync(Guid faction_id, Guid entity_kind_id, FetchedDelegate<ItemResult<EntityKind>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(CacheKey(faction_id, nameof(EntityKindGetAsync), entity_kind_id), true, false, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).EntityKind.GetEntityKindAsync(entity_kind_id));
        }

        /// <summary>
        /// Kind, skip, take, order_by and descending go both into the key and, by name, into the
        /// SDK call, so the same page sorted descending and sorted ascending is requested under two
        /// different keys.
        /// </summary>
        public Task<bool> EntitiesFetchAsync(RequestToken requestToken, Guid faction_id, Guid entity_kind_id, bool? allowStale, bool force, int skip, int take, string order_by, bool descending, FetchedRequestDelegate<ListResult<Entity>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(EntitiesFetchAsync), entity_kind_id, skip, take, order_by, descending), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Entities.GetForFactionAccount(faction_id, entity_kind_id: entity_kind_id, skip: skip, take: take, order_by: order_by, descending: descending));
        }

        /// <summary>
        /// entity_id, rating_group, rank, keyword, skip and take all go into the key; rank is
        /// nullable and passed positionally, while keyword and rating_group are passed by name.
        /// </summary>
        public Task<bool> EntityDetailsFetchAsync(RequestToken requestToken, Guid faction_id, Guid entity_id, string rating_group, int? rank, string keyword, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<EntityDetail>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(EntityDetailsFetchAsync), entity_id, rating_group, rank, keyword, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).EntityDetails.GetForEntityAsync(entity_id, rank, skip, take, keyword: keyword, rating_group: rating_group));
        }

        /// <summary>
        /// The help bulletin for bulletin_id, returned directly through CallAsync.
        /// </summary>
        public Task<ItemResult<Bulletin>> BulletinGetHelpAsync(Guid faction_id, Guid bulletin_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.GetBulletinHelpAsync(bulletin_id));
        }

        /// <summary>
        /// A single bulletin by id, with no cache key.
        /// </summary>
        public Task<ItemResult<Bulletin>> BulletinGetAsync(Guid faction_id, Guid bulletin_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletin.GetBulletinAsync(bulletin_id));
        }

        /// <summary>
        /// Each bulletin flag write from here through BulletinReponseUnSafeAsync invalidates the
        /// faction's Bulletins group; this one sets favorite.
        /// </summary>
        public Task<ActionResult> BulletinFavoriteUnSafeAsync(Guid faction_id, Guid bulletin_id, bool favorite, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.SetFavorite(bulletin_id, favorite)), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Viewed flag; invalidates Bulletins.
        /// </summary>
        public Task<ActionResult> BulletinViewedUnSafeAsync(Guid faction_id, Guid bulletin_id, bool viewed, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.SetViewed(bulletin_id, viewed)), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Archive flag; invalidates Bulletins.
        /// </summary>
        public Task<ActionResult> BulletinArchivedUnSafeAsync(Guid faction_id, Guid bulletin_id, bool archive, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.SetArchived(bulletin_id, archive)), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Dismissed flag; invalidates Bulletins.
        /// </summary>
        public Task<ActionResult> BulletinDismissedUnSafeAsync(Guid faction_id, Guid bulletin_id, bool dismissed, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.SetDismissed(bulletin_id, dismissed)), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Records the clicked state of the call to action; invalidates Bulletins.
        /// </summary>
        public Task<ActionResult> BulletinCTAUnSafeAsync(Guid faction_id, Guid bulletin_id, bool clicked, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.SetCallToAction(bulletin_id, clicked)), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Sends the response object for the bulletin; invalidates Bulletins.
        /// </summary>
        public Task<ActionResult> BulletinReponseUnSafeAsync(Guid faction_id, Guid bulletin_id, BulletinResponseInput response, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.SetResponse(bulletin_id, response)), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Ensuring a bulletin's form invalidates the Forms group rather than Bulletins.
        /// </summary>
        public Task<ItemResult<Form>> BulletinEnsureFormUnSafeAsync(Guid faction_id, Guid bulletin_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.EnsureForm(bulletin_id)), () => FormsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Ensuring a package for principal_id invalidates the document dashboard group, the same
        /// group that SignDocumentUnsafeAsync invalidates.
        /// </summary>
        public Task<ActionResult> BulletinEnsurePackageUnSafeAsync(Guid faction_id, Guid bulletin_id, Guid principal_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.EnsurePackage(bulletin_id, principal_id)), () => DocumentDashboardInvalidateCache(faction_id));
        }

        /// <summary>
        /// Sends a Remark that holds only remark_id and text; the invalidation names Bulletins.
        /// </summary>
        public Task<ItemResult<Remark>> RemarkUpdateTextAsync(Guid faction_id, Guid remark_id, string text, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Bulletins.UpdateRemarkTextAsync(remark_id, new Remark { remark_id = remark_id, text = text })), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Remark writes, such as this create, invalidate Bulletins.
        /// </summary>
        public Task<ItemResult<Remark>> RemarkCreateAsync(Guid faction_id, Remark remark, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Remark.CreateRemarkAsync(remark)), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Remark pages for a bulletin go through FetchAsync with no key, and requestToken is
        /// returned with each page.
        /// </summary>
        public Task<bool> RemarksGetAsync(RequestToken requestToken, Guid faction_id, Guid bulletin_id, int skip, int take, Action<RequestToken, ListResult<Remark>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).Remark.GetRemarkByBulletinAsync(bulletin_id, skip, take)));
        }

        /// <summary>
        /// Remarks up to remark_id, with take passed by name; the callback type is the same as
        /// RemarksGetAsync's.
        /// </summary>
        public Task<bool> RemarksGetUntilAsync(RequestToken requestToken, Guid faction_id, Guid bulletin_id, Guid remark_id, int take, Action<RequestToken, ListResult<Remark>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).Remarks.GetRemarksUntilAsync(bulletin_id, remark_id, take: take)));
        }

        /// <summary>
        /// Deletes by remark_id and invalidates Bulletins.
        /// </summary>
        public Task<ActionResult> RemarkDeleteAsync(Guid faction_id, Guid remark_id, string reason, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Remark.DeleteRemarkAsync(remark_id)), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Sends the form for form_config_id through SendSelfAsync and invalidates Forms.
        /// </summary>
        public Task<ItemResult<Form>> FormSendSelfAsync(Guid faction_id, Guid form_config_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Forms.SendSelfAsync(form_config_id)), () => FormsInvalidateCache(faction_id));
        }

        /// <summary>
        /// A page of form configs for the faction, with no key.
        /// </summary>
        public Task<bool> FormConfigsGetAsync(RequestToken requestToken, Guid faction_id, int skip, int take, Action<RequestToken, ListResult<FormConfig>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).FormConfig.GetFormConfigByFactionAsync(faction_id, skip, take)));
        }

        /// <summary>
        /// A single form, returned directly.
        /// </summary>
        public Task<ItemResult<Form>> FormGetAsync(Guid faction_id, Guid form_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Form.GetFormAsync(form_id));
        }

        /// <summary>
        /// executions goes into the key as the array itself, while the SDK receives it as one
        /// string: null stays null, and an array of two values becomes their names with a single
        /// comma between them and no space. pending and only_active go to both the key and the SDK.
        /// </summary>
        public Task<bool> FormsFetchAsync(RequestToken requestToken, Guid faction_id, bool pending, bool only_active, FormExecutionType[] executions, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Form>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(FormsFetchAsync), pending, only_active, executions, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Forms.GetForFactionAccount(faction_id, pending, only_active, executions == null ? null : string.Join(",", executions), skip, take));
        }

        /// <summary>
        /// There is no faction parameter, so GetSDKAuthenticated receives null, while the
        /// invalidation reads info.faction_id when its callback runs.
        /// </summary>
        public Task<ActionResult> FormSubmitAsync(FormResponse info, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(null).Forms.SubmitFormAsync(info)), () => FormsInvalidateCache(info.faction_id));
        }

        /// <summary>
        /// Uploads the photo through the Forms client; no cache group is invalidated.
        /// </summary>
        public Task<ItemResult<FactionAsset>> FormAddPhotoAsync(Guid faction_id, UploadedFile uploadedFile, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Forms.AddPhotoForFormAsync(faction_id, uploadedFile));
        }

        /// <summary>
        /// principal_id is taken from the input, and GetSDKAuthenticated receives null because this
        /// method takes no faction id.
        /// </summary>
        public Task<ItemResult<Principal>> PrincipalUpdateUnSafe(PrincipalInput principalInput, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(null).Principals.UpdatePrincipalInfoAsync(principalInput.principal_id, principalInput));
        }

        /// <summary>
        /// Returns the term being looked up, or null when the caret is not inside an '@' word;
        /// matching handles arrive later through onFetched.
        /// </summary>
        public string AttemptUserMention(Guid faction_id, string text, int position, Action<string, string, ListResult<IDPair>> onFetched)
        {
            // The word being typed at the caret, when it starts with '@', is the handle looked up.
            text = text ?? string.Empty;
            // Clamping keeps the caret inside the text: a negative position becomes 0, and one
            // past the end becomes text.Length.
            position = Math.Max(0, Math.Min(position, text.Length));
            // Searches backward from the character just before the caret for a space, newline or
            // tab; start is the index after it, or 0 when none is found. For "hi @jo" at position
            // 6, the search finds the space at 2, so start is 3.
            var start = text.LastIndexOfAny(new[] { ' ', '\n', '\t' }, Math.Max(0, position - 1)) + 1;
            // Position 0, or a caret right after whitespace, leaves start >= position and gives
            // null; testing this before reading text[start] also keeps start from indexing past
            // the end of the text.
            if (position == 0 || start >= position || text[start] != '@') { return null; }
            // Takes the characters between the '@' and the caret: for "hi @jo" at 6, Substring(4,
            // 2) gives "jo", while a caret right after the '@' gives an empty term.
            var term = text.Substring(start + 1, position - start - 1);
            // Not awaited: the lookup for up to 10 handles runs on its own with no onFetching, and
            // onFetched later receives the result with the text and term as they were at this
            // call.
            FetchAsync(null, async () => onFetched(text, term, await GetSDKAuthenticated(faction_id).Factions.FindHandle(faction_id, 10, term)));
            // The term is returned at once, before the lookup completes.
            return term;
        }

        /// <summary>
        /// Profile update with a null faction for GetSDKAuthenticated; nothing is invalidated.
        /// </summary>
        public Task<ItemResult<AccountInfo>> ProfileUpdateUnSafe(ProfileInput profile, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(null).Accounts.UpdateProfile(profile));
        }

        /// <summary>
        /// Push settings update, with the same shape as ProfileUpdateUnSafe.
        /// </summary>
        public Task<ItemResult<PushSettings>> PushSettingUpdateUnSafe(PushSettings settings, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(null).Accounts.UpdatePushSettingsAsync(settings));
        }

        /// <summary>
        /// Checks whether term is available as a handle in the faction; the ActionResult is
        /// returned directly.
        /// </summary>
        public Task<ActionResult> HandleAvailableUnSafeAsync(Guid faction_id, string term, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Factions.HandleAvailable(faction_id, term));
        }

        /// <summary>
        /// Makes the same HandleAvailable call, with the same arguments, as
        /// HandleAvailableUnSafeAsync.
        /// </summary>
        public Task<ActionResult> HandleAvailableNewUserUnSafeAsync(Guid faction_id, string term, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Factions.HandleAvailable(faction_id, term));
        }

        /// <summary>
        /// A page of the faction's public groups, keyed by skip and take.
        /// </summary>
        public Task<bool> GroupsAvailableFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Group>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(GroupsAvailableFetchAsync), skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Groups.GetPublicForFaction(faction_id, skip, take));
        }

        /// <summary>
        /// Memberships of the current account, keyed by skip and take; the result holds GroupMember
        /// items rather than Group items.
        /// </summary>
        public Task<bool> GroupsCurrentFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<GroupMember>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(GroupsCurrentFetchAsync), skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).GroupMembers.GetForFactionAccount(faction_id, skip, take));
        }

        /// <summary>
        /// Only specific_group_id, skip_feed, skip_bulletin, skip_form and take of input go into
        /// the key, while the SDK receives the whole input; the result list also carries a
        /// GroupActivityInput.
        /// </summary>
        public Task<bool> GroupsActivityFetchAsync(RequestToken requestToken, Guid faction_id, GroupActivityInput input, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<GroupActivityInfo, GroupActivityInput>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(GroupsActivityFetchAsync), input.specific_group_id, input.skip_feed, input.skip_bulletin, input.skip_form, input.take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Groups.GetActivity(faction_id, input));
        }

        /// <summary>
        /// Membership writes invalidate Groups only.
        /// </summary>
        public Task<ActionResult> GroupMemberEnsureAsync(Guid faction_id, GroupMember groupMember, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).GroupMembers.EnsureGroupMemberAsync(groupMember)), () => GroupsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Leaving by group_id invalidates Groups.
        /// </summary>
        public Task<ActionResult> GroupMemberLeaveAsync(Guid faction_id, Guid group_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).GroupMembers.LeaveGroupAsync(group_id)), () => GroupsInvalidateCache(faction_id));
        }

        /// <summary>
        /// The current account's membership in one group, returned directly.
        /// </summary>
        public Task<ItemResult<GroupMember>> GroupMemberGetAsync(Guid faction_id, Guid group_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).GroupMembers.GetGroupMemberForAccountAsync(group_id));
        }

        /// <summary>
        /// An account-level read, so GetSDKAuthenticated receives null.
        /// </summary>
        public Task<ItemResult<PushSettings>> PushSettingGetAsync(Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(null).Accounts.GetPushSettingsAsync());
        }

        /// <summary>
        /// provider goes into the key and to GetMapData, so each provider's map data is kept under
        /// its own key.
        /// </summary>
        public Task<bool> MapDataFetchAsync(Guid faction_id, string provider, bool? allowStale, bool force, FetchedDelegate<ItemResult<MapInfo>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(CacheKey(faction_id, nameof(MapDataFetchAsync), provider), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Factions.GetMapData(faction_id, provider));
        }

        /// <summary>
        /// Passes false as the second argument of GetSeatForPrincipalAsync; the list is returned
        /// directly.
        /// </summary>
        public Task<ListResult<Seat>> SeatsGetForPrincipalAsync(Guid faction_id, Guid principal_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Seats.GetSeatForPrincipalAsync(principal_id, false));
        }

        /// <summary>
        /// The plans offered for in-app purchase on the given platform.
        /// </summary>
        public Task<ListResult<Plan>> PlansGetForIAPAsync(Guid faction_id, string platform, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Plans.GetForIAPAsync(faction_id, platform));
        }

        /// <summary>
        /// A pre-purchase check that returns only an ActionResult.
        /// </summary>
        public Task<ActionResult> ShouldBeAbleToPurchaseIAP(Guid faction_id, InAppPurchaseInput input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Factions.ShouldBeAbleToPurchaseIAP(faction_id, input));
        }

        /// <summary>
        /// Validates and applies the purchase input, returning the updated AccountInfo; no cache
        /// group is invalidated.
        /// </summary>
        public Task<ItemResult<AccountInfo>> ValidateAndApplyIAP(Guid faction_id, InAppPurchaseInput input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Factions.ValidateAndApplyIAP(faction_id, input));
        }

        /// <summary>
        /// The topic, cached under a key that includes topic_id; TopicGetAsync below makes the same
        /// SDK call without a key.
        /// </summary>
        public Task<bool> ForumTopicFetchAsync(Guid faction_id, Guid topic_id, bool? allowStale, bool force, FetchedDelegate<ItemResult<Topic>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(CacheKey(faction_id, nameof(ForumTopicFetchAsync), topic_id), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Topics.GetForFactionAccount(topic_id));
        }

        /// <summary>
        /// Uncached counterpart of ForumTopicFetchAsync, with the same SDK call.
        /// </summary>
        public Task<ItemResult<Topic>> TopicGetAsync(Guid faction_id, Guid topic_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Topics.GetForFactionAccount(topic_id));
        }

        /// <summary>
        /// excluding and including are parts of the key and also go to the SDK by name.
        /// </summary>
        public Task<bool> ForumThreadsRecentFetchAsync(RequestToken requestToken, Guid faction_id, string excluding, string including, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Thread>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(ForumThreadsRecentFetchAsync), excluding, including, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Threads.GetRecent(faction_id, skip, take, including: including, excluding: excluding));
        }

        /// <summary>
        /// Passes true positionally after take, an argument that ForumTopicsAllFetchAsync leaves
        /// out; each method has its own key under its own name.
        /// </summary>
        public Task<bool> ForumTopicsFollowingFetchAsync(RequestToken requestToken, Guid faction_id, string excluding, string including, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Topic>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(ForumTopicsFollowingFetchAsync), excluding, including, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Topics.GetByFactionAccount(faction_id, skip, take, true, including: including, excluding: excluding));
        }

        /// <summary>
        /// All topics, keyed and filtered in the same way as the following list.
        /// </summary>
        public Task<bool> ForumTopicsAllFetchAsync(RequestToken requestToken, Guid faction_id, string excluding, string including, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Topic>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(ForumTopicsAllFetchAsync), excluding, including, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Topics.GetByFactionAccount(faction_id, skip, take, including: including, excluding: excluding));
        }

        /// <summary>
        /// favorite and subscribe are sent together in one call; the forum group is invalidated.
        /// </summary>
        public Task<ActionResult> ForumTopicFollowUnSafeAsync(Guid faction_id, Guid topic_id, bool favorite, bool subscribe, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Topics.SetFollow(topic_id, favorite, subscribe)), () => ForumInvalidateCache(faction_id));
        }

        /// <summary>
        /// Thread-level follow, with the same shape as the topic follow.
        /// </summary>
        public Task<ActionResult> ForumThreadFollowUnSafeAsync(Guid faction_id, Guid thread_id, bool favorite, bool subscribe, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Threads.SetFollow(thread_id, favorite, subscribe)), () => ForumInvalidateCache(faction_id));
        }

        /// <summary>
        /// A null, empty or whitespace keyword lists by topic with GetByTopicAccount, and any other
        /// keyword searches with FindByTopicAccount. Both branches share one key built from every
        /// filter, keyword included, and only_following is sent as favorite.
        /// </summary>
        public Task<bool> ForumThreadsFetchAsync(RequestToken requestToken, Guid faction_id, Guid topic_id, string keyword, string order_by, bool descending, bool only_following, Guid? topic_tag_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Thread>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(ForumThreadsFetchAsync), topic_id, keyword, order_by, descending, only_following, topic_tag_id, skip, take), allowStale ?? true, force, onFetched, onFetching, () => string.IsNullOrWhiteSpace(keyword)
                ? GetSDKAuthenticated(faction_id).Threads.GetByTopicAccount(topic_id, skip, take, order_by, descending, favorite: only_following, topic_tag_id: topic_tag_id)
                : GetSDKAuthenticated(faction_id).Threads.FindByTopicAccount(topic_id, keyword, skip, take, order_by, descending, favorite: only_following, topic_tag_id: topic_tag_id));
        }

        /// <summary>
        /// A page of the topic's tags, returned directly.
        /// </summary>
        public Task<ListResult<TopicTag>> TopicTagsGetAsync(Guid faction_id, Guid topic_id, int skip, int take, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).TopicTag.GetTopicTagByTopicAsync(topic_id, skip, take));
        }

        /// <summary>
        /// Entry likes invalidate the forum group.
        /// </summary>
        public Task<ActionResult> ForumEntryLikeUnSafeAsync(Guid faction_id, Guid entry_id, bool like, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Entries.SetLike(entry_id, like)), () => ForumInvalidateCache(faction_id));
        }

        /// <summary>
        /// Adds an entry and invalidates the forum group.
        /// </summary>
        public Task<ItemResult<Entry>> EntryCreateAsync(Guid faction_id, EntryInput entry, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Entries.AddEntryAsync(entry)), () => ForumInvalidateCache(faction_id));
        }

        /// <summary>
        /// thread.thread_id selects the thread, and the whole thread object is sent.
        /// </summary>
        public Task<ItemResult<Thread>> ChangeThreadAsync(Guid faction_id, Thread thread, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Threads.ChangeThreadAsync(thread.thread_id, thread)), () => ForumInvalidateCache(faction_id));
        }

        /// <summary>
        /// Starts a thread; the forum group is invalidated.
        /// </summary>
        public Task<ItemResult<Thread>> StartThreadAsync(Guid faction_id, ThreadStartInput thread, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Threads.StartThreadAsync(thread)), () => ForumInvalidateCache(faction_id));
        }

        /// <summary>
        /// A single thread, returned directly.
        /// </summary>
        public Task<ItemResult<Thread>> ThreadGetAsync(Guid faction_id, Guid thread_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Threads.GetForFactionAccount(thread_id));
        }

        /// <summary>
        /// skip is a long here, unlike the int skips elsewhere; topic_id joins thread_id in the
        /// key, but only thread_id reaches GetEntryByThreadPagedAsync.
        /// </summary>
        public Task<bool> ForumThreadEntriesFetchAsync(RequestToken requestToken, Guid faction_id, Guid topic_id, Guid thread_id, bool? allowStale, bool force, long skip, int take, FetchedRequestDelegate<ListResult<Entry>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(ForumThreadEntriesFetchAsync), topic_id, thread_id, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Entries.GetEntryByThreadPagedAsync(thread_id, skip, take));
        }

        /// <summary>
        /// A single entry, returned directly.
        /// </summary>
        public Task<ItemResult<Entry>> EntryGetAsync(Guid faction_id, Guid entry_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Entry.GetEntryAsync(entry_id));
        }

        /// <summary>
        /// Returns, wrapped in ItemResult, the long that GetVisibleRank gives for rank within
        /// thread_id.
        /// </summary>
        public Task<ItemResult<long>> EntryGetVisibleRankAsync(Guid faction_id, Guid thread_id, long rank, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Entries.GetVisibleRank(thread_id, rank));
        }

        /// <summary>
        /// Moving a pin invalidates the Pins group.
        /// </summary>
        public Task<ActionResult> PinMoveAsync(Guid faction_id, Pin pin, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Pins.MovePinAsync(pin)), () => PinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// pinned chooses between ensuring and removing one pin, and both paths invalidate Pins.
        /// </summary>
        public Task<ActionResult> PinBulletinEnsureAsync(Guid faction_id, Guid pin_category_id, Guid bulletin_id, bool pinned, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => {
                // Of the possible targets only bulletin_id is set, and the same Pin value is sent
                // whether the pin is being added or removed.
                var pin = new Pin { faction_id = faction_id, pin_category_id = pin_category_id, bulletin_id = bulletin_id };
                var pins = GetSDKAuthenticated(faction_id).Pins;
                // true calls EnsurePinAsync and false calls RemovePinAsync; both give an
                // ActionResult task, so the one CallAsync covers either path.
                return pinned ? pins.EnsurePinAsync(pin) : pins.RemovePinAsync(pin);
            }), () => PinsInvalidateCache(faction_id));
        }

        public Task<ActionResult> PinFeedItemEnsureAsync(Guid faction_id, Guid pin_category_id, Guid feed_item_id, bool pinned, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => {
                // The feed item variant sets feed_item_id in place of bulletin_id; otherwise the
                // steps match PinBulletinEnsureAsync.
                var pin = new Pin { faction_id = faction_id, pin_category_id = pin_category_id, feed_item_id = feed_item_id };
                var pins = GetSDKAuthenticated(faction_id).Pins;
                return pinned ? pins.EnsurePinAsync(pin) : pins.RemovePinAsync(pin);
            }), () => PinsInvalidateCache(faction_id));
        }

        public Task<ActionResult> PinFormEnsureAsync(Guid faction_id, Guid pin_category_id, Guid form_id, bool pinned, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => {
                // The form variant, where form_id is the target.
                var pin = new Pin { faction_id = faction_id, pin_category_id = pin_category_id, form_id = form_id };
                var pins = GetSDKAuthenticated(faction_id).Pins;
                return pinned ? pins.EnsurePinAsync(pin) : pins.RemovePinAsync(pin);
            }), () => PinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Pin categories, with one key per faction.
        /// </summary>
        public Task<bool> PinCategoryGetForFactionAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<PinCategory>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(PinCategoryGetForFactionAsync)), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).PinCategories.GetPinCategoryForAccountFactionAsync(faction_id));
        }

        /// <summary>
        /// byName joins pin_category_id, skip and take in the key; GetPinByPinCategoryAsync is
        /// given the category, skip and take.
        /// </summary>
        public Task<bool> PinsGetForCategoryAsync(RequestToken requestToken, Guid faction_id, Guid pin_category_id, bool byName, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Pin>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(PinsGetForCategoryAsync), pin_category_id, byName, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Pin.GetPinByPinCategoryAsync(pin_category_id, skip, take));
        }

        /// <summary>
        /// Passes false for allowStale and true for force whatever the caller wants, unlike the
        /// other keyed fetches here, and the input object itself is part of the key.
        /// </summary>
        public Task<bool> FactionSearchContentAsync(Guid faction_id, SearchInput input, FetchedDelegate<ItemResult<SearchResponse>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(CacheKey(faction_id, nameof(FactionSearchContentAsync), input), false, true, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Factions.SearchContent(faction_id, input));
        }

        /// <summary>
        /// A page of notifications, keyed by skip and take.
        /// </summary>
        public Task<bool> NotificationsGetAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Notification>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(NotificationsGetAsync), skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Notifications.GetNotificationForFactionAccount(faction_id, skip, take));
        }

        /// <summary>
        /// Invalidates conversations and, through InvalidateMethods, the entries of
        /// MessagesFetchAsync; nameof keeps that reference in step if the method is renamed.
        /// </summary>
        public Task<ItemResult<FactionAsset>> MessageAddPhotoAsync(Guid faction_id, Guid message_id, UploadedFile uploadedFile, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversations.AddPhotoForMessageAsync(faction_id, uploadedFile, message_id)), () => { ConversationsInvalidateCache(faction_id); InvalidateMethods(faction_id, "", nameof(MessagesFetchAsync)); });
        }

        /// <summary>
        /// Video counterpart, with the same two invalidations.
        /// </summary>
        public Task<ItemResult<FactionAsset>> MessageAddVideoAsync(Guid faction_id, Guid message_id, UploadedFile uploadedFile, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversations.AddVideoForMessageAsync(faction_id, uploadedFile, message_id)), () => { ConversationsInvalidateCache(faction_id); InvalidateMethods(faction_id, "", nameof(MessagesFetchAsync)); });
        }

        /// <summary>
        /// Marks the conversation viewed up to latest_message_id; conversations are invalidated.
        /// </summary>
        public Task<ActionResult> ConversationViewedUnSafeAsync(Guid faction_id, Guid conversation_id, Guid latest_message_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversations.SetViewed(conversation_id, latest_message_id)), () => ConversationsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Archive flag; conversations are invalidated.
        /// </summary>
        public Task<ActionResult> ConversationArchivedUnSafeAsync(Guid faction_id, Guid conversation_id, bool archive, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversations.SetArchived(conversation_id, archive)), () => ConversationsInvalidateCache(faction_id));
        }

        /// <summary>
        /// The flag string is sent as flag_color inside a FlagInput.
        /// </summary>
        public Task<ActionResult> ConversationFlagUnSafeAsync(Guid faction_id, Guid conversation_id, string flag, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversations.SetFlagged(conversation_id, new FlagInput { flag_color = flag })), () => ConversationsInvalidateCache(faction_id));
        }

        /// <summary>
        /// In FindTarget, take comes before keyword in the argument order.
        /// </summary>
        public Task<ListResult<AccountSimple>> TargetFindUnsafeAsync(Guid faction_id, string keyword, int take, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversations.FindTarget(faction_id, take, keyword));
        }

        /// <summary>The term's seats (its principals), as the directory's rows: each a "seat" named by its principal.</summary>
        public Task<ListResult<AccountSimple>> SeatFindUnsafeAsync(Guid faction_id, Guid term_id, string keyword, int skip, int take, Action<bool> onFetching = null)
        {
            // CallUnsafeAsync gets an async lambda here, so the mapping below runs after
            // FindMember completes, and the ListResult it builds becomes the task's result.
            return CallUnsafeAsync(onFetching, async () =>
            {
                // Finds the seats of term_id that match keyword, paged by skip and take.
                var seats = await GetSDKAuthenticated(faction_id).Seats.FindMember(faction_id, term_id, skip, take, keyword);
                // The envelope fields are copied as they are and only the items are rebuilt: a
                // page of three seats with one marked removed gives two rows, each carrying the
                // principal's id as account_id, with its display name and avatar.
                return new ListResult<AccountSimple>
                {
                    success = seats.success,
                    message = seats.message,
                    paging = seats.paging,
                    stepping = seats.stepping,
                    items = seats.items.Where(x => !x.removed).Select(x => new AccountSimple { account_id = x.principal_id, display_name = x.principal_display_name, avatar = x.avatar, ui_tag = "seat" }).ToList(),
                };
            });
        }

        /// <summary>
        /// term_id and occasion_id are optional filters, passed through as given after skip, take
        /// and keyword.
        /// </summary>
        public Task<ListResult<AccountSimple>> AccountFindUnsafeAsync(Guid faction_id, Guid? term_id, Guid? occasion_id, string keyword, int skip, int take, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Factions.FindAccountsAsync(faction_id, skip, take, keyword, term_id, occasion_id));
        }

        /// <summary>
        /// A single conversation, returned directly.
        /// </summary>
        public Task<ItemResult<Conversation>> ConversationGetAsync(Guid faction_id, Guid conversation_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversation.GetConversationAsync(conversation_id));
        }

        /// <summary>
        /// A single message, addressed by its conversation id and message id.
        /// </summary>
        public Task<ItemResult<Message>> MessageGetAsync(Guid faction_id, Guid conversation_id, Guid message_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Message.GetMessageAsync(conversation_id, message_id));
        }

        /// <summary>
        /// Invalidates the faction's conversations and this conversation's messages.
        /// </summary>
        public Task<ActionResult> MessageViewedUnSafeAsync(Guid faction_id, Guid conversation_id, Guid message_id, bool viewed, Action<bool> onFetching = null)
        {
            return Invalidating(CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Messages.SetViewed(message_id, viewed)), () => { ConversationsInvalidateCache(faction_id); MessagesInvalidateCache(faction_id, conversation_id); });
        }

        /// <summary>
        /// include_archived is in the key and is passed after skip and take.
        /// </summary>
        public Task<bool> ConversationsFetchAsync(RequestToken requestToken, Guid faction_id, bool include_archived, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Conversation>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(ConversationsFetchAsync), include_archived, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Conversations.GetForFactionAccountAsync(faction_id, skip, take, include_archived));
        }

        /// <summary>
        /// Deletes by message_id and invalidates the conversations and this conversation's
        /// messages.
        /// </summary>
        public Task<ActionResult> MessageDeleteAsync(Guid faction_id, Guid conversation_id, Guid message_id, string reason, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Message.DeleteMessageAsync(message_id)), () => { ConversationsInvalidateCache(faction_id); MessagesInvalidateCache(faction_id, conversation_id); });
        }

        /// <summary>
        /// Only a preflight check, so nothing is invalidated.
        /// </summary>
        public Task<ItemResult<Message>> MessagePreflightAsync(Guid faction_id, Message message, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Messages.PreFlightMessageAsync(message));
        }

        /// <summary>
        /// The conversation for the message invalidation is read from message.conversation_id.
        /// </summary>
        public Task<ItemResult<Message>> MessageCreateAsync(Guid faction_id, Message message, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversations.CreateMessageAsync(message)), () => { ConversationsInvalidateCache(faction_id); MessagesInvalidateCache(faction_id, message.conversation_id); });
        }

        /// <summary>
        /// Starting a conversation invalidates conversations only.
        /// </summary>
        public Task<ItemResult<Conversation>> ConversationCreateAsync(Guid faction_id, Conversation conversation, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversations.StartConversationAsync(conversation)), () => ConversationsInvalidateCache(faction_id));
        }

        /// <summary>
        /// paging_started_utc is sent as before_stamp_utc and is part of the key, so pages anchored
        /// at different times are kept under different keys.
        /// </summary>
        public Task<bool> MessagesFetchAsync(RequestToken requestToken, Guid faction_id, Guid conversation_id, DateTime? paging_started_utc, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Message>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(MessagesFetchAsync), conversation_id, paging_started_utc, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Messages.GetMessageByFactionConversationAsync(faction_id, conversation_id, skip, take, before_stamp_utc: paging_started_utc));
        }

        /// <summary>
        /// Messages up to message_id, with take by name and no cache key.
        /// </summary>
        public Task<bool> MessagesUntilFoundAsync(RequestToken requestToken, Guid faction_id, Guid conversation_id, Guid message_id, int take, Action<RequestToken, ListResult<Message>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).Messages.GetMessagesUntilAsync(conversation_id, message_id, take: take)));
        }

        /// <summary>
        /// Adds account_id to the conversation; conversations are invalidated.
        /// </summary>
        public Task<ItemResult<Conversation>> ConversationAddAccountAsync(Guid faction_id, Guid conversation_id, Guid account_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Conversations.AddAccountAsync(conversation_id, account_id)), () => ConversationsInvalidateCache(faction_id));
        }

        /// <summary>
        /// New messages for the conversation, with faction_id also passed by name.
        /// </summary>
        public Task<ListResult<Message>> MessagesPeekAsync(Guid faction_id, Guid conversation_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Messages.GetNewMessageByConversationAsync(conversation_id, faction_id: faction_id));
        }

        /// <summary>
        /// Uses the same SDK method as MessagesFetchAsync, but with equal_or_after_stamp_utc
        /// instead of before_stamp_utc, no paging and no key.
        /// </summary>
        public Task<ListResult<Message>> MessagesGetSinceAsync(Guid faction_id, Guid conversation_id, DateTime date_stamp, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Messages.GetMessageByFactionConversationAsync(faction_id, conversation_id, equal_or_after_stamp_utc: date_stamp));
        }

        /// <summary>
        /// The faction account, returned directly through CallUnsafeAsync.
        /// </summary>
        public Task<ItemResult<FactionAccount>> GetFactionAccountUnsafeAsync(Guid faction_id, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Factions.GetFactionAccount(faction_id));
        }

        /// <summary>
        /// An account-level call, so GetSDKAuthenticated receives null.
        /// </summary>
        public Task<ActionResult> SelfPushUnsafeAsync(PushTestInput input, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(null).Accounts.SelfPush(input));
        }

        /// <summary>
        /// There is no requestToken here; onFetched receives only the result.
        /// </summary>
        public Task<bool> GetQuickFormData(Guid faction_id, FormDataInput input, Action<ListResult<FormResponseData>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(await GetSDKAuthenticated(faction_id).Forms.GetFormData(faction_id, input)));
        }

        /// <summary>
        /// Unlike the other keyed fetches, force comes before allowStale in the parameter list, so
        /// positional callers must pass them in this order.
        /// </summary>
        public Task<bool> GetDashboardSettings(RequestToken requestToken, Guid faction_id, bool force, bool? allowStale, FetchedRequestDelegate<ListResult<FactionSetting>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(GetDashboardSettings)), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).FactionSettings.GetForDashboardAsync(faction_id));
        }

        /// <summary>
        /// The items available for responding to the occasion, paged.
        /// </summary>
        public Task<ListResult<OccasionItem>> OccasionItemGetForOccasionAsync(Guid faction_id, Guid occasion_id, int skip, int take, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Occasions.GetAvailableItemsForRespond(occasion_id, skip, take));
        }

        /// <summary>
        /// The occasion together with its items, returned directly.
        /// </summary>
        public Task<ItemResult<Occasion>> OccasionGetWithItemsAsync(Guid faction_id, Guid occasion_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Occasions.GetOccasionWithItemsAsync(occasion_id));
        }

        /// <summary>
        /// start, end, term_tags and keyword are parts of the key; the SDK gets true as its second
        /// argument, with nulls in the two slots after end.
        /// </summary>
        public Task<bool> OccasionsFetchSelfAsync(RequestToken requestToken, Guid faction_id, DateTime start, DateTime end, string term_tags, string keyword, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<Occasion>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(OccasionsFetchSelfAsync), start, end, term_tags, keyword), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Occasions.GetForFactionAccount(faction_id, true, start, end, null, null, term_tags, keyword));
        }

        /// <summary>
        /// The list form, keyed by start and take instead of an end date.
        /// </summary>
        public Task<bool> OccasionsFetchSelfListAsync(RequestToken requestToken, Guid faction_id, DateTime start, string term_tags, string keyword, int take, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<Occasion>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(OccasionsFetchSelfListAsync), start, term_tags, keyword, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Occasions.GetForFactionAccountList(faction_id, true, start, take, null, null, term_tags, keyword));
        }

        /// <summary>
        /// Passes false where OccasionsFetchSelfAsync passes true, and puts occasion_category_id in
        /// the first of the two slots that the self variant leaves null.
        /// </summary>
        public Task<bool> OccasionsFetchAllAsync(RequestToken requestToken, Guid faction_id, DateTime start, DateTime end, Guid? occasion_category_id, string term_tags, string keyword, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<Occasion>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(OccasionsFetchAllAsync), start, end, occasion_category_id, term_tags, keyword), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Occasions.GetForFactionAccount(faction_id, false, start, end, occasion_category_id, null, term_tags, keyword));
        }

        /// <summary>
        /// take is fixed at 100 with no skip, and only kind joins the key.
        /// </summary>
        public Task<bool> OccasionCategoriesFetchAsync(RequestToken requestToken, Guid faction_id, Talrolio.SDK.Models.OccasionKind? kind, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<OccasionCategory>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(OccasionCategoriesFetchAsync), kind), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).OccasionCategory.GetOccasionCategoryByFactionAsync(faction_id, take: 100, kind: kind));
        }

        /// <summary>
        /// The occasion writes from here on invalidate the Occasions group.
        /// </summary>
        public Task<ItemResult<OccasionResponse>> OccasionSubmitResponseAsync(Guid faction_id, OccasionResponse response, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Occasions.SubmitResponseAsync(response)), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Marks the response downloaded for calendar_id.
        /// </summary>
        public Task<ActionResult> OccasionMarkDownloadedAsync(Guid faction_id, Guid occasion_response_id, string calendar_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Occasions.MarkDownloadedAsync(occasion_response_id, calendar_id)), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Marks the occasion synchronized for calendar_id.
        /// </summary>
        public Task<ActionResult> OccasionMarkSynchronizedAsync(Guid faction_id, Guid occasion_id, string calendar_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Occasions.MarkSynchronizedAsync(occasion_id, calendar_id)), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// A page of programs, keyed by skip and take.
        /// </summary>
        public Task<bool> ProgramsFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Program>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(ProgramsFetchAsync), skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Programs.GetProgramsForFactionAccount(faction_id, skip, take));
        }

        /// <summary>
        /// pending is in the key and is also sent to the SDK.
        /// </summary>
        public Task<bool> AssignmentsFetchAsync(RequestToken requestToken, Guid faction_id, bool pending, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Assignment>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(AssignmentsFetchAsync), pending, skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Assignments.GetAssignmentForFactionAccount(faction_id, pending, skip, take));
        }

        /// <summary>
        /// A page of discussions, keyed by skip and take.
        /// </summary>
        public Task<bool> DiscussionsFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Talrolio.SDK.Models.ProgramDiscussion>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(DiscussionsFetchAsync), skip, take), allowStale ?? true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).ProgramDiscussions.GetForAccountAsync(faction_id, skip, take));
        }

        /// <summary>
        /// A single program, returned directly.
        /// </summary>
        public Task<ItemResult<Program>> ProgramGetAsync(Guid faction_id, Guid program_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Program.GetProgramAsync(program_id));
        }

        /// <summary>
        /// A page of program remarks, with no key.
        /// </summary>
        public Task<bool> ProgramRemarksGetAsync(RequestToken requestToken, Guid faction_id, Guid program_id, int skip, int take, Action<RequestToken, ListResult<ProgramRemark>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).ProgramRemarks.GetProgramRemarksAsync(program_id, skip, take)));
        }

        /// <summary>
        /// Program remarks up to program_remark_id, with take by name.
        /// </summary>
        public Task<bool> ProgramRemarksGetUntilFoundAsync(RequestToken requestToken, Guid faction_id, Guid program_id, Guid program_remark_id, int take, Action<RequestToken, ListResult<ProgramRemark>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).ProgramRemarks.GetProgramRemarksUntilAsync(program_id, program_remark_id, take: take)));
        }

        /// <summary>
        /// Program remark writes invalidate Programs and Discussions together.
        /// </summary>
        public Task<ItemResult<ProgramRemark>> ProgramRemarkCreateAsync(Guid faction_id, ProgramRemark remark, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).ProgramRemark.CreateProgramRemarkAsync(remark)), () => { ProgramsInvalidateCache(faction_id); DiscussionsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// Deletes by id; Programs and Discussions are invalidated.
        /// </summary>
        public Task<ActionResult> ProgramRemarkDeleteAsync(Guid faction_id, Guid program_remark_id, string reason, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).ProgramRemark.DeleteProgramRemarkAsync(program_remark_id)), () => { ProgramsInvalidateCache(faction_id); DiscussionsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// Sends a ProgramRemark that holds only its id and text.
        /// </summary>
        public Task<ItemResult<ProgramRemark>> ProgramRemarkUpdateTextAsync(Guid faction_id, Guid program_remark_id, string text, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Programs.UpdateProgramRemarkTextAsync(program_remark_id, new ProgramRemark { program_remark_id = program_remark_id, text = text })), () => { ProgramsInvalidateCache(faction_id); DiscussionsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// The assignments of one program, with no key, unlike AssignmentsFetchAsync.
        /// </summary>
        public Task<bool> AssignmentsGetByProgramAsync(RequestToken requestToken, Guid faction_id, Guid program_id, int skip, int take, Action<RequestToken, ListResult<Assignment>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).Assignment.GetAssignmentByProgramAsync(program_id, skip, take)));
        }

        /// <summary>
        /// Accepting a program invalidates both Programs and Assignments.
        /// </summary>
        public Task<ActionResult> AcceptProgramAsync(Guid faction_id, Guid program_id, Guid principal_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Programs.AcceptProgramAsync(program_id, principal_id)), () => { ProgramsInvalidateCache(faction_id); AssignmentsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// Assignment writes invalidate Assignments.
        /// </summary>
        public Task<ItemResult<AssignmentResponse>> AssignmentChangeResponse(Guid faction_id, Guid assignment_id, Guid principal_id, AssignmentResponseInput input, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Assignments.AssignmentRespondAsync(assignment_id, principal_id, input)), () => AssignmentsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Creates response data; Assignments is invalidated.
        /// </summary>
        public Task<ItemResult<AssignmentResponseData>> AssignmentResponseDataCreateAsync(Guid faction_id, AssignmentResponseData data, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).AssignmentResponseData.CreateAssignmentResponseDataAsync(data)), () => AssignmentsInvalidateCache(faction_id));
        }

        /// <summary>
        /// data.assignment_data_id selects the record to update.
        /// </summary>
        public Task<ItemResult<AssignmentResponseData>> AssignmentResponseDataUpdateAsync(Guid faction_id, AssignmentResponseData data, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).AssignmentResponseData.UpdateAssignmentResponseDataAsync(data.assignment_data_id, data)), () => AssignmentsInvalidateCache(faction_id));
        }

        /// <summary>
        /// days is sent as given to AssignmentMoveAsync.
        /// </summary>
        public Task<ItemResult<AssignmentResponse>> AssignmentMoveAsync(Guid faction_id, Guid assignment_id, Guid principal_id, int days, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Assignments.AssignmentMoveAsync(assignment_id, principal_id, days)), () => AssignmentsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Marks the assignment response downloaded for calendar_id.
        /// </summary>
        public Task<ActionResult> AssignmentMarkDownloadedAsync(Guid faction_id, Guid assignment_response_id, string calendar_id, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Assignments.MarkDownloadedAsync(assignment_response_id, calendar_id)), () => AssignmentsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Reply writes invalidate Programs and Discussions.
        /// </summary>
        public Task<ItemResult<ProgramRemarkReply>> ProgramRemarkReplyCreateAsync(Guid faction_id, ProgramRemarkReply remark, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).ProgramRemarkReply.CreateProgramRemarkReplyAsync(remark)), () => { ProgramsInvalidateCache(faction_id); DiscussionsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// Sends a reply that holds only its id and text.
        /// </summary>
        public Task<ItemResult<ProgramRemarkReply>> ProgramRemarkReplyUpdateTextAsync(Guid faction_id, Guid program_remark_reply_id, string text, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Programs.UpdateProgramRemarkReplyTextAsync(program_remark_reply_id, new ProgramRemarkReply { program_remark_reply_id = program_remark_reply_id, text = text })), () => { ProgramsInvalidateCache(faction_id); DiscussionsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// Deletes the reply by id.
        /// </summary>
        public Task<ActionResult> ProgramRemarkReplyDeleteAsync(Guid faction_id, Guid program_remark_reply_id, string reason, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).ProgramRemarkReply.DeleteProgramRemarkReplyAsync(program_remark_reply_id)), () => { ProgramsInvalidateCache(faction_id); DiscussionsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// The raw bytes of the Excel export, with true passed as DownloadExcel's second argument.
        /// </summary>
        public Task<byte[]> ProgramDownloadExcelAsync(Guid faction_id, Guid program_id, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Programs.DownloadExcel(program_id, true));
        }

        /// <summary>
        /// The PDF export, with the same shape.
        /// </summary>
        public Task<byte[]> ProgramDownloadPdfAsync(Guid faction_id, Guid program_id, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Programs.DownloadPdf(program_id, true));
        }

        /// <summary>
        /// Sends an OccasionRemark that holds only its id and text; Occasions is invalidated.
        /// </summary>
        public Task<ItemResult<OccasionRemark>> OccasionRemarkUpdateTextAsync(Guid faction_id, Guid occasion_remark_id, string text, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Occasions.UpdateOccasionRemarkTextAsync(occasion_remark_id, new OccasionRemark { occasion_remark_id = occasion_remark_id, text = text })), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Deletes by id; Occasions is invalidated.
        /// </summary>
        public Task<ActionResult> OccasionRemarkDeleteAsync(Guid faction_id, Guid occasion_remark_id, string reason, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).OccasionRemark.DeleteOccasionRemarkAsync(occasion_remark_id)), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Creates an occasion remark; Occasions is invalidated.
        /// </summary>
        public Task<ItemResult<OccasionRemark>> OccasionRemarkCreateAsync(Guid faction_id, OccasionRemark remark, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).OccasionRemark.CreateOccasionRemarkAsync(remark)), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Creates a reply; Occasions is invalidated.
        /// </summary>
        public Task<ItemResult<OccasionRemarkReply>> OccasionRemarkReplyCreateAsync(Guid faction_id, OccasionRemarkReply remark, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).OccasionRemarkReply.CreateOccasionRemarkReplyAsync(remark)), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Occasion remarks up to occasion_remark_id, with take by name.
        /// </summary>
        public Task<bool> OccasionRemarksGetUntilFoundAsync(RequestToken requestToken, Guid faction_id, Guid occasion_id, Guid occasion_remark_id, int take, Action<RequestToken, ListResult<OccasionRemark>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).OccasionRemarks.GetOccasionRemarksUntilAsync(occasion_id, occasion_remark_id, take: take)));
        }

        /// <summary>
        /// A page of occasion remarks, with no key.
        /// </summary>
        public Task<bool> OccasionRemarksGetAsync(RequestToken requestToken, Guid faction_id, Guid occasion_id, int skip, int take, Action<RequestToken, ListResult<OccasionRemark>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).OccasionRemarks.GetOccasionRemarksAsync(occasion_id, skip, take)));
        }

        /// <summary>
        /// Deletes the reply; Occasions is invalidated.
        /// </summary>
        public Task<ActionResult> OccasionRemarkReplyDeleteAsync(Guid faction_id, Guid occasion_remark_reply_id, string reason, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).OccasionRemarkReply.DeleteOccasionRemarkReplyAsync(occasion_remark_reply_id)), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// Updates a reply's text with only its id and text set.
        /// </summary>
        public Task<ItemResult<OccasionRemarkReply>> OccasionRemarkReplyUpdateTextAsync(Guid faction_id, Guid occasion_remark_reply_id, string text, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Occasions.UpdateOccasionRemarkReplyTextAsync(occasion_remark_reply_id, new OccasionRemarkReply { occasion_remark_reply_id = occasion_remark_reply_id, text = text })), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// A single occasion through GetOccasionAsync, with no key.
        /// </summary>
        public Task<ItemResult<Occasion>> OccasionGetAsync(Guid faction_id, Guid occasion_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Occasion.GetOccasionAsync(occasion_id));
        }

        /// <summary>
        /// Public profile data and permissions for a principal.
        /// </summary>
        public Task<ListResult<PublicProfileData, PublicProfilePermissions>> PublicPrincipalProfileGetPublicData(Guid faction_id, Guid principal_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Profiles.GetDataPrincipalPublicAsync(faction_id, principal_id));
        }

        /// <summary>
        /// The same kind of data for an account id.
        /// </summary>
        public Task<ListResult<PublicProfileData, PublicProfilePermissions>> PublicProfileGetPublicData(Guid faction_id, Guid account_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Profiles.GetDataPublicAsync(faction_id, account_id));
        }

        /// <summary>
        /// The completed forms of account_id, paged.
        /// </summary>
        public Task<ListResult<Form>> FormsCompletedGetForAccount(Guid faction_id, Guid account_id, int skip, int take, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Forms.GetReportsForAccount(faction_id, account_id, skip, take));
        }

        /// <summary>
        /// Profile field update; no cache group is invalidated.
        /// </summary>
        public Task<ActionResult> ProfileUpdateField(Guid faction_id, ProfileFieldDataInput input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Profiles.UpdateData(faction_id, input));
        }

        /// <summary>
        /// Principal field update; no cache group is invalidated.
        /// </summary>
        public Task<ActionResult> PrincipalUpdateField(Guid faction_id, PrincipalFieldDataInput input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Principals.UpdateData(faction_id, input));
        }

        /// <summary>
        /// Attendee search for an occasion, paged, with keyword passed last.
        /// </summary>
        public Task<ListResult<AccountSimple>> OcassionAttendeesFindUnsafeAsync(Guid faction_id, Guid occasion_id, string keyword, int skip, int take, Action<bool> onFetching = null)
        {
            return CallUnsafeAsync(onFetching, () => GetSDKAuthenticated(faction_id).Occasions.FindAttendeesAsync(occasion_id, skip, take, keyword));
        }

        /// <summary>
        /// Redemptions for principal_id, paged.
        /// </summary>
        public Task<ListResult<PrincipalRedemption>> PrincipalRedemptionsGetForPrincipalAsync(Guid faction_id, Guid principal_id, int skip, int take, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).PrincipalRedemption.GetPrincipalRedemptionByPrincipalAsync(principal_id, skip, take));
        }

        /// <summary>
        /// Earnings for principal_id, paged.
        /// </summary>
        public Task<ListResult<PrincipalEarning>> PrincipalEarningsGetForPrincipalAsync(Guid faction_id, Guid principal_id, int skip, int take, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).PrincipalEarning.GetPrincipalEarningByPrincipalAsync(principal_id, skip, take));
        }

        /// <summary>
        /// Available surveys, paged and returned directly.
        /// </summary>
        public Task<ListResult<MissionSlim, SuzyAccountFaction>> SurveysGetAvailable(Guid faction_id, int skip, int take, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Surveys.GetAvailableAsync(faction_id, skip, take));
        }

        /// <summary>
        /// The current user's survey account.
        /// </summary>
        public Task<ItemResult<SuzyAccount>> SurveysGetSelf(Guid faction_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Surveys.GetSelfAsync(faction_id));
        }

        /// <summary>
        /// Profile questions for the current user.
        /// </summary>
        public Task<ListResult<MissionSlim>> SurveysGetSelfProfileQuestions(Guid faction_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Surveys.GetSelfProfileQuestionsAsync(faction_id));
        }

        /// <summary>
        /// Updates the current user's survey profile data.
        /// </summary>
        public Task<ItemResult<SuzyAccount>> SurveysUpdateSelf(Guid faction_id, SuzyProfileData suzyProfileData, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Surveys.UpdateSelfAsync(faction_id, suzyProfileData));
        }

        /// <summary>
        /// Submits a survey response; the result carries an action along with an account record.
        /// </summary>
        public Task<ItemResult<ActionSlim, SuzyAccountFaction>> SurveysSubmitResponse(Guid faction_id, SuzyRespondInput input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Surveys.SubmitResponseAsync(faction_id, input));
        }

        /// <summary>
        /// Skips the survey, using the same input type as a submit.
        /// </summary>
        public Task<ActionResult> SurveysSkipResponse(Guid faction_id, SuzyRespondInput input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Surveys.SkipResponseAsync(faction_id, input));
        }

        /// <summary>
        /// A page of offers for the faction.
        /// </summary>
        public Task<ListResult<SuzyOffer>> SuzyOffersGet(Guid faction_id, int skip, int take, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).SuzyOffer.GetSuzyOfferByFactionAsync(faction_id, skip, take));
        }

        /// <summary>
        /// Redemptions for the survey account id, with no key and requestToken returned alongside.
        /// </summary>
        public Task<bool> SuzyRedemptionGetAsync(RequestToken requestToken, Guid faction_id, Guid suzy_account_id, int skip, int take, Action<RequestToken, ListResult<SuzyRedemption>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () => onFetched(requestToken, await GetSDKAuthenticated(faction_id).SuzyRedemptions.GetForSuzyAccountAsync(faction_id, suzy_account_id, skip, take)));
        }

        /// <summary>
        /// Redeems an offer; nothing is invalidated.
        /// </summary>
        public Task<ItemResult<SuzyAccountFaction>> SuzyRedeemOffer(Guid faction_id, SuzyRedemption input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).SuzyRedemptions.RedeemAsync(faction_id, input));
        }

        /// <summary>
        /// There is no allowStale parameter, so true is always passed, and force decides refreshes.
        /// </summary>
        public Task<bool> CommandsGetAvailable(RequestToken requestToken, Guid faction_id, bool force, FetchedRequestDelegate<ListResult<Command>> onFetched, Action<bool> onFetching = null)
        {
            return DataCache.WithRefreshAsync(requestToken, CacheKey(faction_id, nameof(CommandsGetAvailable)), true, force, onFetched, onFetching, () => GetSDKAuthenticated(faction_id).Commands.GetForFactionAsync(faction_id));
        }

        /// <summary>
        /// Prepares a command and returns its Form.
        /// </summary>
        public Task<ItemResult<Form>> CommandPrepare(Guid faction_id, Guid command_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Commands.PrepareCommandAsync(faction_id, command_id));
        }

        /// <summary>
        /// Executes the command with input; no cache group is invalidated.
        /// </summary>
        public Task<ActionResult> CommandExecute(Guid faction_id, ExecuteCommandInput input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Commands.ExecuteCommandAsync(faction_id, input));
        }

        /// <summary>
        /// occasion_remark_id selects the remark, and the whole object is sent.
        /// </summary>
        public Task<ItemResult<OccasionRemark>> OccasionRemarkUpdateContentAsync(Guid faction_id, OccasionRemark occasionRemark, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).OccasionRemarks.UpdateContentAsync(occasionRemark.occasion_remark_id, occasionRemark)), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// The editable form of an occasion remark.
        /// </summary>
        public Task<ItemResult<OccasionRemark>> OccasionRemarkGetForEditAsync(Guid faction_id, Guid occasion_remark_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).OccasionRemarks.GetForEditAsync(occasion_remark_id));
        }

        /// <summary>
        /// The editable form of a remark.
        /// </summary>
        public Task<ItemResult<Remark>> RemarkGetForEditAsync(Guid faction_id, Guid remark_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Remarks.GetForEditAsync(remark_id));
        }

        /// <summary>
        /// Remark content update; Bulletins is invalidated.
        /// </summary>
        public Task<ItemResult<Remark>> RemarkUpdateContentAsync(Guid faction_id, Remark remark, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Remarks.UpdateContentAsync(remark.remark_id, remark)), () => BulletinsInvalidateCache(faction_id));
        }

        /// <summary>
        /// The editable form of a comment.
        /// </summary>
        public Task<ItemResult<Comment>> CommentGetForEditAsync(Guid faction_id, Guid comment_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Comments.GetForEditAsync(comment_id));
        }

        /// <summary>
        /// The editable form of a program remark.
        /// </summary>
        public Task<ItemResult<ProgramRemark>> ProgramRemarkGetForEditAsync(Guid faction_id, Guid program_remark_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).ProgramRemarks.GetForEditAsync(program_remark_id));
        }

        /// <summary>
        /// Program remark content update; Programs and Discussions are invalidated.
        /// </summary>
        public Task<ItemResult<ProgramRemark>> ProgramRemarkUpdateContentAsync(Guid faction_id, ProgramRemark programRemark, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).ProgramRemarks.UpdateContentAsync(programRemark.program_remark_id, programRemark)), () => { ProgramsInvalidateCache(faction_id); DiscussionsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// The editable form of an occasion remark reply.
        /// </summary>
        public Task<ItemResult<OccasionRemarkReply>> OccasionRemarkReplyGetForEditAsync(Guid faction_id, Guid occasion_remark_reply_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).OccasionRemarkReplys.GetForEditAsync(occasion_remark_reply_id));
        }

        /// <summary>
        /// Reply content update; Occasions is invalidated.
        /// </summary>
        public Task<ItemResult<OccasionRemarkReply>> OccasionRemarkReplyUpdateContentAsync(Guid faction_id, OccasionRemarkReply occasionRemarkReply, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).OccasionRemarkReplys.UpdateContentAsync(occasionRemarkReply.occasion_remark_reply_id, occasionRemarkReply)), () => OccasionsInvalidateCache(faction_id));
        }

        /// <summary>
        /// The editable form of a program remark reply.
        /// </summary>
        public Task<ItemResult<ProgramRemarkReply>> ProgramRemarkReplyGetForEditAsync(Guid faction_id, Guid program_remark_reply_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).ProgramRemarkReplys.GetForEditAsync(program_remark_reply_id));
        }

        /// <summary>
        /// Reply content update; Programs and Discussions are invalidated.
        /// </summary>
        public Task<ItemResult<ProgramRemarkReply>> ProgramRemarkReplyUpdateContentAsync(Guid faction_id, ProgramRemarkReply programRemarkReply, Action<bool> onFetching = null)
        {
            return Invalidating(CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).ProgramRemarkReplys.UpdateContentAsync(programRemarkReply.program_remark_reply_id, programRemarkReply)), () => { ProgramsInvalidateCache(faction_id); DiscussionsInvalidateCache(faction_id); });
        }

        /// <summary>
        /// A share test with input, returned directly.
        /// </summary>
        public Task<ActionResult> StrandsShareTest(Guid faction_id, TestShareInput input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Strands.ShareTestAsync(input));
        }
    }
}
