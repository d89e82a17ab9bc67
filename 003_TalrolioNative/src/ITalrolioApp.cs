/*
 * Defines the service contract that app code calls for session state, localization, user-scoped
 * caching, preferences, notifications and a large set of per-faction remote operations. Most
 * remote members take faction_id first and end with an optional Action<bool> onFetching. They come
 * in two shapes: a Task yielding an ItemResult, ListResult or ActionResult directly, or a
 * Task<bool> whose data goes to an onFetched callback. The callback shape usually adds a
 * RequestToken, an allowStale bool?, a force flag and skip/take paging. Many of those areas have a
 * matching InvalidateCache member keyed by faction_id, and the interface itself imposes no call
 * order.
 */
using Talrolio.SDK;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native.Caching;
using Talrolio.Native.RTC;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Suzy.SDK.Models;
using Realms;
using Talrolio.Native.App.Config;

namespace Talrolio.Native
{
    /// <summary>
    /// Extending Talrolio.SDK.ILocalizeText means every implementation also satisfies that SDK
    /// contract, so an ITalrolioApp can be passed to SDK code that only needs localization. Apart
    /// from EntryCode, every property here is get-only, so state changes go through methods.
    /// </summary>
    public interface ITalrolioApp : Talrolio.SDK.ILocalizeText
    {
        /// <summary>
        /// Written with its full namespace, which pins the property to the SDK model type whatever
        /// the other imported namespaces, such as Talrolio.Native.App.Config, also declare.
        /// </summary>
        Talrolio.SDK.Models.AppConfig AppConfig { get; }
        AccountInfo CurrentAccount { get; }
        List<Guid> CurrentMemberIDs { get; }
        IViewPlatform ViewPlatform { get; }
        TranslationCache Translation { get; }
        string CurrentCulture { get; }
		RealTimeConnection RealTime { get; }
		bool IsOnline { get; }

		/// <summary>
		/// The class constraint limits T to reference types, so default(T) is null and an
		/// implementation can use null for a token with nothing stored; value types have to be
		/// wrapped in a class to be cached here.
		/// </summary>
		T UserCacheGet<T>(string token) where T : class;
		/// <summary>
		/// Pairs with UserCacheGet through the same string token. T is chosen per call, so nothing
		/// in the signatures stops a caller from reading a token back as a different T than the one
		/// it was stored with.
		/// </summary>
		void UserCacheSet<T>(string token, T value) where T : class;
        void ReplaceUser(AccountInfo accountInfo);
		/// <summary>
		/// The only property on the contract with a public setter, so any caller holding the
		/// interface can replace it.
		/// </summary>
		string EntryCode { get; set; }
		int Badge { get; }
		/// <summary>
		/// Optional-parameter defaults declared on an interface are the ones the compiler bakes in
		/// when the call goes through an ITalrolioApp reference; a different default on the
		/// implementing method only applies when it is called through the concrete type. The same
		/// holds for every optional onFetching, suffix and URL default in this contract.
		/// </summary>
		List<FactionPublic> GetAvailableFactions(bool preferManager = false);
		FactionPublic GetAvailableFaction(Guid faction_id, bool preferManager = false);
		bool IsManager(Guid faction_id);
		/// <summary>
		/// Takes a user name or a handle in one string and returns a string; the signature does not
		/// say which of the two forms was given.
		/// </summary>
		string GenerateSearchByString(string userNameOrHandle);
		/// <summary>
		/// Synchronous and void, unlike LoginAsyncSafe; it receives a ready AccountInfo rather than
		/// login input, and no result object comes back to the caller.
		/// </summary>
		void LoginAutomatic(AccountInfo accountInfo);
        void Initialize();
		/// <summary>
		/// Returns a plain Task with no result, so whatever it refreshes can only be observed
		/// afterwards through the app's state, not through the awaited value.
		/// </summary>
		Task RefreshAccountAsync();
		/// <summary>
		/// Preferences are changed through a callback that receives the AppPreferences instance and
		/// returns a bool, because the AppPreferences property has no setter. What the returned
		/// bool leads to is decided by the implementation.
		/// </summary>
		void ApplyAppPreferences(Func<AppPreferences, bool> action);
        /// <summary>
        /// Realm is the database type from the Realms package. A Realm instance may only be used on
        /// the thread that opened it, so a caller on another thread should call this again rather
        /// than reuse an instance obtained elsewhere.
        /// </summary>
        Realm GenerateRealm();
        /// <summary>
        /// This and GetSDKAuthenticated are the only members whose faction_id is a nullable Guid,
        /// so callers may ask for an SDK URL or client with no faction at all; every other
        /// faction-scoped member requires a non-null Guid.
        /// </summary>
        string GetSDKUrl(Guid? faction_id);
        TalrolioSDK GetSDKAuthenticated(Guid? faction_id);
        AppPreferences AppPreferences { get; }
        /// <summary>
        /// Classifies an arbitrary exception, which lets catch blocks around the remote members
        /// branch on an authorization failure without knowing the concrete exception type.
        /// </summary>
        bool IsUnauthorized(Exception ex);
		NotificationInfo NotificationResultCacheGet(Guid faction_id);
		/// <summary>
		/// Returns void, so a caller cannot await it or observe an exception from any work it
		/// starts.
		/// </summary>
		void UpdateNotificationCountParallel(Guid faction_id);
		/// <summary>
		/// Hands the caller's function both the NotificationInput and the NotificationInfo for one
		/// faction and expects a bool back, whereas NotificationResultCacheInject passes only the
		/// NotificationInfo and expects nothing back.
		/// </summary>
		void NotificationInputUpdateValue(Guid faction_id, Func<NotificationInput, NotificationInfo, bool> inputAction);
		void NotificationResultCacheInject(Guid faction_id, Action<NotificationInfo> action);
		/// <summary>
		/// This and LoginAsyncSafe name their Action&lt;bool&gt; callback onProcessing instead of
		/// onFetching, so named arguments must use that name.
		/// </summary>
		Task<ItemResult<AccountInfo>> RegisterAsyncSafe(MemberRegisterInput info, Action<bool> onProcessing = null);
		/// <summary>
		/// impersonate sits before onProcessing, so a caller passing only the callback positionally
		/// would bind it to the string parameter and fail to compile; name the argument instead.
		/// </summary>
		Task<ItemResult<AccountInfo>> LoginAsyncSafe(AuthLoginInput info, string impersonate = "", Action<bool> onProcessing = null);
		/// <summary>
		/// Two independent booleans with no defaults; a positional call such as LogOff(true, false)
		/// is easy to swap, so the parameter names are the only guide to which flag is which.
		/// </summary>
		void LogOff(bool notifyViewPlatform, bool redirect);
		void UpdatePreferredCulture(string culture);
		void FactionClearCache();
		Task<ItemResult<AccountInfo>> RedeemCodeUnsafeAsync(FactionRegisterInput input, Action<bool> onFetching = null);
		/// <summary>
		/// A pair of void hooks with no arguments; the contract leaves entirely to the caller when
		/// each one is invoked.
		/// </summary>
		void OnAppActivated();
		void OnAppDeactivated();
		/// <summary>
		/// Takes the device token as a string and returns a Task with no result.
		/// </summary>
		Task PersistPushNotificationToken(string deviceToken);
		/// <summary>
		/// The two overloads take the token either as an I18NToken or as a raw string, each with a
		/// defaultText; overload resolution picks by the static type of the first argument.
		/// </summary>
		string GetLocalizedText(I18NToken token, string defaultText);
		string GetLocalizedText(string token, string defaultText);
		/// <summary>
		/// force is the only input and the Task carries no result.
		/// </summary>
		Task UpdateTranslations(bool force);
		Task<ItemResult<RedeemResponse>> VerifyAccessCode(RedeemInput input, Action<bool> onFetching = null);
		Task<ItemResult<FactionSimple>> GetFactionByCode(string code, Action<bool> onFetching = null);
		Task<ItemResult<FactionPublic>> GetFactionForOrphan(Guid faction_id, Action<bool> onFetching = null);
		/// <summary>
		/// Its callback receives only the ListResult, with no RequestToken, so results from
		/// overlapping lookups cannot be told apart through the callback arguments alone.
		/// </summary>
		Task<bool> LookupFactionAsync(string term, Action<ListResult<FactionSimple>> onFetched, Action<bool> onFetching = null);
		void FactionInvalidateCache(Guid faction_id);
		/// <summary>
		/// Uses FetchedDelegate instead of FetchedRequestDelegate, takes no RequestToken, and pages
		/// by page_size rather than skip/take. allowStale is a bool? and so has three states, true,
		/// false and null, which the implementation may treat differently; force is a plain bool.
		/// </summary>
		Task<bool> FactionDashboardGetAsync(Guid faction_id, bool? allowStale, bool force, int page_size, FetchedDelegate<ItemResult<SeatDashboard>> onFetched, Action<bool> onFetching = null);
		Task<bool> SeatPackageGetAsync(Guid faction_id, Guid seat_package_id, Action<ItemResult<SeatPackage>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// The SigningInfo type is named through the Talrolio.SDK.Shared namespace, which none of
		/// the using directives import.
		/// </summary>
		Task<ItemResult<Talrolio.SDK.Shared.Models.Responses.SigningInfo>> GetSigningInfoUnsafeAsync(Guid faction_id, Guid seat_package_item_id, Action<bool> onFetching = null);
		Task<ItemResult<SendDocumentResult>> SignDocumentUnsafeAsync(Guid faction_id, Guid seat_package_item_id, bool allow_remind, Action<bool> onFetching = null);
		void DocumentDashboardInvalidateCache(Guid faction_id);
		Task<bool> DocumentDashboardGetAsync(Guid faction_id, bool? allowStale, bool force, int page_size, FetchedDelegate<ItemResult<SeatPackageDashboard>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// Returns its string synchronously, unlike the surrounding document members, and the
		/// download flag defaults to false.
		/// </summary>
		string GenerateDownloadUrl(Guid faction_id, Guid seat_package_item_id, bool download = false);
		/// <summary>
		/// skip and take give offset paging; the RequestToken passed in is also the first argument
		/// of onFetched, which lets the caller match each callback to the request it issued. The
		/// faction-wide history member has the same shape without a seat_package_item_id.
		/// </summary>
		Task<bool> DocumentHistoryGetForSeatPackageItemAsync(RequestToken requestToken, Guid faction_id, Guid seat_package_item_id, int skip, int take, Action<RequestToken, ListResult<DocumentHistory>> onFetched, Action<bool> onFetching = null);
		Task<bool> DocumentHistoryGetForFactionAsync(RequestToken requestToken, Guid faction_id, int skip, int take, Action<RequestToken, ListResult<DocumentHistory>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// Every trailing parameter is optional: target_id and parent_id default to null, verb to
		/// PUT, content_type to multipart/form-data and onFetching to null. Because these defaults
		/// live on the interface, a call through ITalrolioApp that omits them always passes these
		/// values.
		/// </summary>
		Task<ItemResult<PreSignedUrl>> PresignedUrlGetUnsafeAsync(Guid faction_id, AssetType asset_type, MediaTarget media_target, string name, Guid? target_id = null, Guid? parent_id = null, string verb = "PUT", string content_type = "multipart/form-data", Action<bool> onFetching = null);
		/// <summary>
		/// Same parameters and defaults as PresignedUrlGetUnsafeAsync, plus an explicit AccountInfo
		/// as the first argument, which the other member does not take.
		/// </summary>
		Task<ItemResult<PreSignedUrl>> PresignedUrlGetForNewUserUnsafeAsync(AccountInfo account, Guid faction_id, AssetType asset_type, MediaTarget media_target, string name, Guid? target_id = null, Guid? parent_id = null, string verb = "PUT", string content_type = "multipart/form-data", Action<bool> onFetching = null);
		Task<ItemResult<Principal>> PrincipalGetById(Guid faction_id, Guid principal_id, Action<bool> onFetching = null);
		Task<ActionResult> FeedItemApproveAsync(Guid faction_id, Guid feed_item_id, bool approved, Action<bool> onFetching = null);
		/// <summary>
		/// The three post-create members share one PostCreateInput parameter and one result type,
		/// differing only in name; unlike PostUpdateContentAsync, none of them takes a separate
		/// faction_id.
		/// </summary>
		Task<ItemResult<Post>> PostTextCreateAsync(PostCreateInput info, Action<bool> onFetching = null);
		Task<ItemResult<Post>> PostPhotoCreateAsync(PostCreateInput info, Action<bool> onFetching = null);
		Task<ItemResult<Post>> PostVideoCreateAsync(PostCreateInput info, Action<bool> onFetching = null);
		Task<ItemResult<Post>> PostUpdateContentAsync(Guid faction_id, PostCreateInput post, Action<bool> onFetching = null);
		Task<ItemResult<Post>> PostGetForEditAsync(Guid faction_id, Guid post_id, Action<bool> onFetching = null);
		void FeedItemsInvalidateCache(Guid faction_id);
		Task<ItemResult<FeedItem>> FeedItemGetAsync(Guid faction_id, Guid feed_item_id, Action<bool> onFetching = null);
		/// <summary>
		/// The typical cached list fetch: a RequestToken, filters, allowStale as a three-state
		/// bool?, a force flag, skip/take paging, then an onFetched FetchedRequestDelegate and an
		/// optional onFetching. The data goes to onFetched, and the Task&lt;bool&gt; result is
		/// separate from it. text_only is the one extra filter here; the popular and favorites
		/// variants drop it.
		/// </summary>
		Task<bool> FeedItemsGetRecentAsync(RequestToken requestToken, Guid faction_id, bool text_only, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<FeedItem>> onFetched, Action<bool> onFetching = null);
		Task<bool> FeedItemsGetPopularAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<FeedItem>> onFetched, Action<bool> onFetching = null);
		Task<bool> FeedItemsGetFavoritesAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<FeedItem>> onFetched, Action<bool> onFetching = null);
		Task<ActionResult> FeedItemLikeUnSafeAsync(Guid faction_id, Guid feed_item_id, bool like, Action<bool> onFetching = null);
		Task<ActionResult> FeedItemSpamUnSafeAsync(Guid faction_id, Guid feed_item_id, bool spam, Action<bool> onFetching = null);
		Task<ActionResult> FeedItemFavoriteUnSafeAsync(Guid faction_id, Guid feed_item_id, bool favorite, Action<bool> onFetching = null);
		/// <summary>
		/// Deletes in this contract take a reason string next to the id; the type does not require
		/// the reason to be non-null.
		/// </summary>
		Task<ActionResult> FeedItemDeleteAsync(Guid faction_id, Guid feed_item_id, string reason, Action<bool> onFetching = null);
		Task<ItemResult<Comment>> CommentUpdateContentAsync(Guid faction_id, Comment comment, Action<bool> onFetching = null);
		Task<ItemResult<Comment>> CommentCreateAsync(Guid faction_id, Comment comment, Action<bool> onFetching = null);
		Task<bool> CommentsGetAsync(RequestToken requestToken, Guid faction_id, Guid feed_item_id, int skip, int take, Action<RequestToken, ListResult<Comment>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// Takes a target comment_id and a take but no skip, so the caller does not supply a
		/// starting offset. RemarksGetUntilAsync, MessagesUntilFoundAsync and the program and
		/// occasion remark variants follow the same shape.
		/// </summary>
		Task<bool> CommentsGetUntilFoundAsync(RequestToken requestToken, Guid faction_id, Guid feed_item_id, Guid comment_id, int take, Action<RequestToken, ListResult<Comment>> onFetched, Action<bool> onFetching = null);
		Task<ActionResult> CommentDeleteAsync(Guid faction_id, Guid comment_id, string reason, Action<bool> onFetching = null);
		Task<ItemResult<Entry>> EntryUpdateTextAsync(Guid faction_id, Guid entry_id, string text, Action<bool> onFetching = null);
		Task<ActionResult> EntryDeleteAsync(Guid faction_id, Guid entry_id, string reason, Action<bool> onFetching = null);
		/// <summary>
		/// Several InvalidateCache members take an optional suffix alongside faction_id, while
		/// others such as FeedItemsInvalidateCache and ConversationsInvalidateCache take only the
		/// faction_id.
		/// </summary>
		void BulletinsInvalidateCache(Guid faction_id, string suffix = "");
		Task<ItemResult<Bulletin>> GetBulletinForSurveyIntroAsync(Guid faction_id, Action<bool> onFetching = null);
		/// <summary>
		/// bulletin_category_id is nullable and may be passed as null; include_archived is a
		/// required bool with no default.
		/// </summary>
		Task<bool> BulletinsFetchAsync(RequestToken requestToken, Guid faction_id, Guid? bulletin_category_id, bool include_archived, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Bulletin>> onFetched, Action<bool> onFetching = null);
		Task<bool> BulletinsUnreadFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Bulletin>> onFetched, Action<bool> onFetching = null);
		Task<bool> BulletinsFavoriteFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Bulletin>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// stack is a plain int whose range the type does not limit.
		/// </summary>
		Task<bool> BulletinsStackFetchAsync(RequestToken requestToken, Guid faction_id, int stack, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Bulletin>> onFetched, Action<bool> onFetching = null);
		void BulletinCategoriesInvalidateCache(Guid faction_id);
		Task<bool> BulletinCategoriesFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<BulletinCategory>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// Uses FetchedDelegate without a RequestToken, like FactionDashboardGetAsync, and has
		/// neither allowStale nor force.
		/// </summary>
		Task<bool> EntityKindGetAsync(Guid faction_id, Guid entity_kind_id, FetchedDelegate<ItemResult<EntityKind>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// order_by is a free string and descending a separate bool; the signature gives no list of
		/// accepted values for order_by.
		/// </summary>
		Task<bool> EntitiesFetchAsync(RequestToken requestToken, Guid faction_id, Guid entity_kind_id, bool? allowStale, bool force, int skip, int take, string order_by, bool descending, FetchedRequestDelegate<ListResult<Entity>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// rank is an int? and keyword and rating_group are strings, so each of these filters can
		/// be passed as null without needing a separate overload.
		/// </summary>
		Task<bool> EntityDetailsFetchAsync(RequestToken requestToken, Guid faction_id, Guid entity_id, string rating_group, int? rank, string keyword, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<EntityDetail>> onFetched, Action<bool> onFetching = null);
		Task<ItemResult<Bulletin>> BulletinGetHelpAsync(Guid faction_id, Guid bulletin_id, Action<bool> onFetching = null);
		Task<ItemResult<Bulletin>> BulletinGetAsync(Guid faction_id, Guid bulletin_id, Action<bool> onFetching = null);
		Task<ActionResult> BulletinFavoriteUnSafeAsync(Guid faction_id, Guid bulletin_id, bool favorite, Action<bool> onFetching = null);
		Task<ActionResult> BulletinViewedUnSafeAsync(Guid faction_id, Guid bulletin_id, bool viewed, Action<bool> onFetching = null);
		Task<ActionResult> BulletinArchivedUnSafeAsync(Guid faction_id, Guid bulletin_id, bool archive, Action<bool> onFetching = null);
		Task<ActionResult> BulletinDismissedUnSafeAsync(Guid faction_id, Guid bulletin_id, bool dismissed, Action<bool> onFetching = null);
		Task<ActionResult> BulletinCTAUnSafeAsync(Guid faction_id, Guid bulletin_id, bool clicked, Action<bool> onFetching = null);
		Task<ActionResult> BulletinReponseUnSafeAsync(Guid faction_id, Guid bulletin_id, BulletinResponseInput response, Action<bool> onFetching = null);
		Task<ItemResult<Form>> BulletinEnsureFormUnSafeAsync(Guid faction_id, Guid bulletin_id, Action<bool> onFetching = null);
		Task<ActionResult> BulletinEnsurePackageUnSafeAsync(Guid faction_id, Guid bulletin_id, Guid principal_id, Action<bool> onFetching = null);
		Task<ItemResult<Remark>> RemarkUpdateTextAsync(Guid faction_id, Guid remark_id, string text, Action<bool> onFetching = null);
		Task<ItemResult<Remark>> RemarkCreateAsync(Guid faction_id, Remark remark, Action<bool> onFetching = null);
		Task<bool> RemarksGetAsync(RequestToken requestToken, Guid faction_id, Guid bulletin_id, int skip, int take, Action<RequestToken, ListResult<Remark>> onFetched, Action<bool> onFetching = null);
		Task<bool> RemarksGetUntilAsync(RequestToken requestToken, Guid faction_id, Guid bulletin_id, Guid remark_id, int take, Action<RequestToken, ListResult<Remark>> onFetched, Action<bool> onFetching = null);
		Task<ActionResult> RemarkDeleteAsync(Guid faction_id, Guid remark_id, string reason, Action<bool> onFetching = null);
		Task<ItemResult<Form>> FormSendSelfAsync(Guid faction_id, Guid form_config_id, Action<bool> onFetching = null);
		Task<bool> FormConfigsGetAsync(RequestToken requestToken, Guid faction_id, int skip, int take, Action<RequestToken, ListResult<FormConfig>> onFetched, Action<bool> onFetching = null);
		Task<ItemResult<Form>> FormGetAsync(Guid faction_id, Guid form_id, Action<bool> onFetching = null);
		void FormsInvalidateCache(Guid faction_id, string suffix = "");
		/// <summary>
		/// executions is an array of FormExecutionType; the signature does not say whether null and
		/// an empty array are handled alike.
		/// </summary>
		Task<bool> FormsFetchAsync(RequestToken requestToken, Guid faction_id, bool pending, bool only_active, FormExecutionType[] executions, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Form>> onFetched, Action<bool> onFetching = null);
		Task<ActionResult> FormSubmitAsync(FormResponse info, Action<bool> onFetching = null);
		Task<ItemResult<FactionAsset>> FormAddPhotoAsync(Guid faction_id, UploadedFile uploadedFile, Action<bool> onFetching = null);
		Task<ItemResult<Principal>> PrincipalUpdateUnSafe(PrincipalInput principalInput, Action<bool> onFetching = null);
		/// <summary>
		/// Unlike the async members, this returns a string synchronously and has no onFetching; any
		/// list of IDPair matches arrives only through the callback, which receives two strings
		/// first. position is an int next to the text, and the type does not bound it to the text's
		/// length.
		/// </summary>
		string AttemptUserMention(Guid faction_id, string text, int position, Action<string, string, ListResult<IDPair>> onFetched);
		Task<ItemResult<AccountInfo>> ProfileUpdateUnSafe(ProfileInput profile, Action<bool> onFetching = null);
		Task<ItemResult<PushSettings>> PushSettingUpdateUnSafe(PushSettings settings, Action<bool> onFetching = null);
		Task<ActionResult> HandleAvailableUnSafeAsync(Guid faction_id, string term, Action<bool> onFetching = null);
		Task<ActionResult> HandleAvailableNewUserUnSafeAsync(Guid faction_id, string term, Action<bool> onFetching = null);
		void GroupsInvalidateCache(Guid faction_id, string suffix = "");
		Task<bool> GroupsAvailableFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Group>> onFetched, Action<bool> onFetching = null);
		Task<bool> GroupsCurrentFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<GroupMember>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// Takes no skip/take, so any paging travels inside GroupActivityInput. The result type
		/// ListResult&lt;GroupActivityInfo, GroupActivityInput&gt; carries a second type argument
		/// matching that input type.
		/// </summary>
		Task<bool> GroupsActivityFetchAsync(RequestToken requestToken, Guid faction_id, GroupActivityInput input, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<GroupActivityInfo, GroupActivityInput>> onFetched, Action<bool> onFetching = null);
		Task<ActionResult> GroupMemberEnsureAsync(Guid faction_id, GroupMember groupMember, Action<bool> onFetching = null);
		Task<ActionResult> GroupMemberLeaveAsync(Guid faction_id, Guid group_id, Action<bool> onFetching = null);
		Task<ItemResult<GroupMember>> GroupMemberGetAsync(Guid faction_id, Guid group_id, Action<bool> onFetching = null);
		Task<ItemResult<PushSettings>> PushSettingGetAsync(Action<bool> onFetching = null);
		Task<bool> MapDataFetchAsync(Guid faction_id, string provider, bool? allowStale, bool force, FetchedDelegate<ItemResult<MapInfo>> onFetched, Action<bool> onFetching = null);
		Task<ListResult<Seat>> SeatsGetForPrincipalAsync(Guid faction_id, Guid principal_id, Action<bool> onFetching = null);
		Task<ListResult<Plan>> PlansGetForIAPAsync(Guid faction_id, string platform, Action<bool> onFetching = null);
		/// <summary>
		/// This and ValidateAndApplyIAP take the same InAppPurchaseInput; this one yields only an
		/// ActionResult, the other an ItemResult&lt;AccountInfo&gt;.
		/// </summary>
		Task<ActionResult> ShouldBeAbleToPurchaseIAP(Guid faction_id, InAppPurchaseInput input, Action<bool> onFetching = null);
		Task<ItemResult<AccountInfo>> ValidateAndApplyIAP(Guid faction_id, InAppPurchaseInput input, Action<bool> onFetching = null);
		Task<bool> ForumTopicFetchAsync(Guid faction_id, Guid topic_id, bool? allowStale, bool force, FetchedDelegate<ItemResult<Topic>> onFetched, Action<bool> onFetching = null);
		void ForumInvalidateCache(Guid faction_id, string suffix = "");
		Task<ItemResult<Topic>> TopicGetAsync(Guid faction_id, Guid topic_id, Action<bool> onFetching = null);
		/// <summary>
		/// excluding and including are plain strings, so the signature does not define their
		/// format; the following and all-topics fetches take the same pair.
		/// </summary>
		Task<bool> ForumThreadsRecentFetchAsync(RequestToken requestToken, Guid faction_id, string excluding, string including, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Thread>> onFetched, Action<bool> onFetching = null);
		Task<bool> ForumTopicsFollowingFetchAsync(RequestToken requestToken, Guid faction_id, string excluding, string including, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Topic>> onFetched, Action<bool> onFetching = null);
		Task<bool> ForumTopicsAllFetchAsync(RequestToken requestToken, Guid faction_id, string excluding, string including, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Topic>> onFetched, Action<bool> onFetching = null);
		Task<ActionResult> ForumTopicFollowUnSafeAsync(Guid faction_id, Guid topic_id, bool favorite, bool subscribe, Action<bool> onFetching = null);
		Task<ActionResult> ForumThreadFollowUnSafeAsync(Guid faction_id, Guid thread_id, bool favorite, bool subscribe, Action<bool> onFetching = null);
		/// <summary>
		/// The widest forum fetch: a keyword, order_by with descending, an only_following flag and
		/// a nullable topic_tag_id, on top of the usual allowStale, force and skip/take.
		/// </summary>
		Task<bool> ForumThreadsFetchAsync(RequestToken requestToken, Guid faction_id, Guid topic_id, string keyword, string order_by, bool descending, bool only_following, Guid? topic_tag_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Thread>> onFetched, Action<bool> onFetching = null);
		Task<ListResult<TopicTag>> TopicTagsGetAsync(Guid faction_id, Guid topic_id, int skip, int take, Action<bool> onFetching = null);
		Task<ActionResult> ForumEntryLikeUnSafeAsync(Guid faction_id, Guid entry_id, bool like, Action<bool> onFetching = null);
		Task<ItemResult<Entry>> EntryCreateAsync(Guid faction_id, EntryInput entry, Action<bool> onFetching = null);
		Task<ItemResult<Thread>> ChangeThreadAsync(Guid faction_id, Thread thread, Action<bool> onFetching = null);
		Task<ItemResult<Thread>> StartThreadAsync(Guid faction_id, ThreadStartInput thread, Action<bool> onFetching = null);
		Task<ItemResult<Thread>> ThreadGetAsync(Guid faction_id, Guid thread_id, Action<bool> onFetching = null);
		/// <summary>
		/// skip is a long here while the other list fetches use int; an int offset converts
		/// implicitly, so a caller can pass one without a cast.
		/// </summary>
		Task<bool> ForumThreadEntriesFetchAsync(RequestToken requestToken, Guid faction_id, Guid topic_id, Guid thread_id, bool? allowStale, bool force, long skip, int take, FetchedRequestDelegate<ListResult<Entry>> onFetched, Action<bool> onFetching = null);
		Task<ItemResult<Entry>> EntryGetAsync(Guid faction_id, Guid entry_id, Action<bool> onFetching = null);
		/// <summary>
		/// Takes and returns long ranks, the result wrapped in ItemResult&lt;long&gt;, in line with
		/// the long skip of ForumThreadEntriesFetchAsync.
		/// </summary>
		Task<ItemResult<long>> EntryGetVisibleRankAsync(Guid faction_id, Guid thread_id, long rank, Action<bool> onFetching = null);
		Task<ActionResult> PinMoveAsync(Guid faction_id, Pin pin, Action<bool> onFetching = null);
		/// <summary>
		/// The bulletin, feed item and form pin members share one shape: a pin_category_id, the
		/// item's id and a pinned flag.
		/// </summary>
		Task<ActionResult> PinBulletinEnsureAsync(Guid faction_id, Guid pin_category_id, Guid bulletin_id, bool pinned, Action<bool> onFetching = null);
		Task<ActionResult> PinFeedItemEnsureAsync(Guid faction_id, Guid pin_category_id, Guid feed_item_id, bool pinned, Action<bool> onFetching = null);
		Task<ActionResult> PinFormEnsureAsync(Guid faction_id, Guid pin_category_id, Guid form_id, bool pinned, Action<bool> onFetching = null);
		Task<bool> PinCategoryGetForFactionAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<PinCategory>> onFetched, Action<bool> onFetching = null);
		Task<bool> PinsGetForCategoryAsync(RequestToken requestToken, Guid faction_id, Guid pin_category_id, bool byName, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Pin>> onFetched, Action<bool> onFetching = null);
		Task<bool> FactionSearchContentAsync(Guid faction_id, SearchInput input, FetchedDelegate<ItemResult<SearchResponse>> onFetched, Action<bool> onFetching = null);
		void ConversationsInvalidateCache(Guid faction_id);
		/// <summary>
		/// Unlike the other invalidation members, this one is scoped to a single conversation_id
		/// inside the faction.
		/// </summary>
		void MessagesInvalidateCache(Guid faction_id, Guid conversation_id);
		void NotificationsInvalidateCache(Guid faction_id);
		Task<bool> NotificationsGetAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Notification>> onFetched, Action<bool> onFetching = null);
		Task<ItemResult<FactionAsset>> MessageAddPhotoAsync(Guid faction_id, Guid message_id, UploadedFile uploadedFile, Action<bool> onFetching = null);
		Task<ItemResult<FactionAsset>> MessageAddVideoAsync(Guid faction_id, Guid message_id, UploadedFile uploadedFile, Action<bool> onFetching = null);
		Task<ActionResult> ConversationViewedUnSafeAsync(Guid faction_id, Guid conversation_id, Guid latest_message_id, Action<bool> onFetching = null);
		Task<ActionResult> ConversationArchivedUnSafeAsync(Guid faction_id, Guid conversation_id, bool archive, Action<bool> onFetching = null);
		Task<ActionResult> ConversationFlagUnSafeAsync(Guid faction_id, Guid conversation_id, string flag, Action<bool> onFetching = null);
		/// <summary>
		/// The three account search members differ in scope: TargetFind has only keyword and take,
		/// SeatFind requires a term_id and adds skip, and AccountFind makes term_id and occasion_id
		/// both nullable.
		/// </summary>
		Task<ListResult<AccountSimple>> TargetFindUnsafeAsync(Guid faction_id, string keyword, int take, Action<bool> onFetching = null);
		Task<ListResult<AccountSimple>> SeatFindUnsafeAsync(Guid faction_id, Guid term_id, string keyword, int skip, int take, Action<bool> onFetching = null);
		Task<ListResult<AccountSimple>> AccountFindUnsafeAsync(Guid faction_id, Guid? term_id, Guid? occasion_id, string keyword, int skip, int take, Action<bool> onFetching = null);
		Task<ItemResult<Conversation>> ConversationGetAsync(Guid faction_id, Guid conversation_id, Action<bool> onFetching = null);
		Task<ItemResult<Message>> MessageGetAsync(Guid faction_id, Guid conversation_id, Guid message_id, Action<bool> onFetching = null);
		Task<ActionResult> MessageViewedUnSafeAsync(Guid faction_id, Guid conversation_id, Guid message_id, bool viewed, Action<bool> onFetching = null);
		Task<bool> ConversationsFetchAsync(RequestToken requestToken, Guid faction_id, bool include_archived, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Conversation>> onFetched, Action<bool> onFetching = null);
		Task<ActionResult> MessageDeleteAsync(Guid faction_id, Guid conversation_id, Guid message_id, string reason, Action<bool> onFetching = null);
		/// <summary>
		/// MessagePreflightAsync and MessageCreateAsync have identical parameters and result types,
		/// so only the member name separates the two calls.
		/// </summary>
		Task<ItemResult<Message>> MessagePreflightAsync(Guid faction_id, Message message, Action<bool> onFetching = null);
		Task<ItemResult<Message>> MessageCreateAsync(Guid faction_id, Message message, Action<bool> onFetching = null);
		Task<ItemResult<Conversation>> ConversationCreateAsync(Guid faction_id, Conversation conversation, Action<bool> onFetching = null);
		/// <summary>
		/// paging_started_utc is a nullable DateTime; DateTime carries a Kind but the type does not
		/// enforce UTC, so converting is left to the caller. It sits next to skip/take, unlike
		/// MessagesGetSinceAsync, which takes a required date_stamp and no paging.
		/// </summary>
		Task<bool> MessagesFetchAsync(RequestToken requestToken, Guid faction_id, Guid conversation_id, DateTime? paging_started_utc, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Message>> onFetched, Action<bool> onFetching = null);
		Task<bool> MessagesUntilFoundAsync(RequestToken requestToken, Guid faction_id, Guid conversation_id, Guid message_id, int take, Action<RequestToken, ListResult<Message>> onFetched, Action<bool> onFetching = null);
		Task<ItemResult<Conversation>> ConversationAddAccountAsync(Guid faction_id, Guid conversation_id, Guid account_id, Action<bool> onFetching = null);
		/// <summary>
		/// Takes no paging or date and returns the ListResult directly instead of through a
		/// callback.
		/// </summary>
		Task<ListResult<Message>> MessagesPeekAsync(Guid faction_id, Guid conversation_id, Action<bool> onFetching = null);
		Task<ListResult<Message>> MessagesGetSinceAsync(Guid faction_id, Guid conversation_id, DateTime date_stamp, Action<bool> onFetching = null);
		Task<ItemResult<FactionAccount>> GetFactionAccountUnsafeAsync(Guid faction_id, Action<bool> onFetching = null);
		Task<ActionResult> SelfPushUnsafeAsync(PushTestInput input, Action<bool> onFetching = null);
		Task<bool> GetQuickFormData(Guid faction_id, FormDataInput input, Action<ListResult<FormResponseData>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// Unlike the other fetch members, force comes before allowStale here. Because a bool
		/// converts implicitly to bool?, swapped positional arguments still compile, so named
		/// arguments are the reliable way to call it.
		/// </summary>
		Task<bool> GetDashboardSettings(RequestToken requestToken, Guid faction_id, bool force, bool? allowStale, FetchedRequestDelegate<ListResult<FactionSetting>> onFetched, Action<bool> onFetching = null);
		Task<ListResult<OccasionItem>> OccasionItemGetForOccasionAsync(Guid faction_id, Guid occasion_id, int skip, int take, Action<bool> onFetching = null);
		Task<ItemResult<Occasion>> OccasionGetWithItemsAsync(Guid faction_id, Guid occasion_id, Action<bool> onFetching = null);
		/// <summary>
		/// The self occasion fetch takes a start and end range, the list variant a start plus take,
		/// and the all-occasions fetch adds a nullable occasion_category_id; term_tags and keyword
		/// are strings in all three.
		/// </summary>
		Task<bool> OccasionsFetchSelfAsync(RequestToken requestToken, Guid faction_id, DateTime start, DateTime end, string term_tags, string keyword, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<Occasion>> onFetched, Action<bool> onFetching = null);
		Task<bool> OccasionsFetchSelfListAsync(RequestToken requestToken, Guid faction_id, DateTime start, string term_tags, string keyword, int take, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<Occasion>> onFetched, Action<bool> onFetching = null);
		Task<bool> OccasionsFetchAllAsync(RequestToken requestToken, Guid faction_id, DateTime start, DateTime end, Guid? occasion_category_id, string term_tags, string keyword, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<Occasion>> onFetched, Action<bool> onFetching = null);
		void OccasionsInvalidateCache(Guid faction_id, string suffix = "");
		/// <summary>
		/// kind is a nullable OccasionKind, written with its full namespace.
		/// </summary>
		Task<bool> OccasionCategoriesFetchAsync(RequestToken requestToken, Guid faction_id, Talrolio.SDK.Models.OccasionKind? kind, bool? allowStale, bool force, FetchedRequestDelegate<ListResult<OccasionCategory>> onFetched, Action<bool> onFetching = null);
		void OccasionCategoriesInvalidateCache(Guid faction_id, string suffix = "");
		Task<ItemResult<OccasionResponse>> OccasionSubmitResponseAsync(Guid faction_id, OccasionResponse response, Action<bool> onFetching = null);
		/// <summary>
		/// calendar_id is a plain string; marking a download is keyed by occasion_response_id,
		/// while marking synchronization is keyed by occasion_id.
		/// </summary>
		Task<ActionResult> OccasionMarkDownloadedAsync(Guid faction_id, Guid occasion_response_id, string calendar_id, Action<bool> onFetching = null);
		Task<ActionResult> OccasionMarkSynchronizedAsync(Guid faction_id, Guid occasion_id, string calendar_id, Action<bool> onFetching = null);
		void ProgramsInvalidateCache(Guid faction_id, string suffix = "");
		Task<bool> ProgramsFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Program>> onFetched, Action<bool> onFetching = null);
		void AssignmentsInvalidateCache(Guid faction_id, string suffix = "");
		Task<bool> AssignmentsFetchAsync(RequestToken requestToken, Guid faction_id, bool pending, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Assignment>> onFetched, Action<bool> onFetching = null);
		void DiscussionsInvalidateCache(Guid faction_id, string suffix = "");
		Task<bool> DiscussionsFetchAsync(RequestToken requestToken, Guid faction_id, bool? allowStale, bool force, int skip, int take, FetchedRequestDelegate<ListResult<Talrolio.SDK.Models.ProgramDiscussion>> onFetched, Action<bool> onFetching = null);
		Task<ItemResult<Program>> ProgramGetAsync(Guid faction_id, Guid program_id, Action<bool> onFetching = null);
		Task<bool> ProgramRemarksGetAsync(RequestToken requestToken, Guid faction_id, Guid program_id, int skip, int take, Action<RequestToken, ListResult<ProgramRemark>> onFetched, Action<bool> onFetching = null);
		Task<bool> ProgramRemarksGetUntilFoundAsync(RequestToken requestToken, Guid faction_id, Guid program_id, Guid program_remark_id, int take, Action<RequestToken, ListResult<ProgramRemark>> onFetched, Action<bool> onFetching = null);
		Task<ItemResult<ProgramRemark>> ProgramRemarkCreateAsync(Guid faction_id, ProgramRemark remark, Action<bool> onFetching = null);
		Task<ActionResult> ProgramRemarkDeleteAsync(Guid faction_id, Guid program_remark_id, string reason, Action<bool> onFetching = null);
		Task<ItemResult<ProgramRemark>> ProgramRemarkUpdateTextAsync(Guid faction_id, Guid program_remark_id, string text, Action<bool> onFetching = null);
		Task<bool> AssignmentsGetByProgramAsync(RequestToken requestToken, Guid faction_id, Guid program_id, int skip, int take, Action<RequestToken, ListResult<Assignment>> onFetched, Action<bool> onFetching = null);
		Task<ActionResult> AcceptProgramAsync(Guid faction_id, Guid program_id, Guid principal_id, Action<bool> onFetching = null);
		Task<ItemResult<AssignmentResponse>> AssignmentChangeResponse(Guid faction_id, Guid assignment_id, Guid principal_id, AssignmentResponseInput input, Action<bool> onFetching = null);
		Task<ItemResult<AssignmentResponseData>> AssignmentResponseDataCreateAsync(Guid faction_id, AssignmentResponseData data, Action<bool> onFetching = null);
		Task<ItemResult<AssignmentResponseData>> AssignmentResponseDataUpdateAsync(Guid faction_id, AssignmentResponseData data, Action<bool> onFetching = null);
		/// <summary>
		/// days is a signed int, so the type allows negative values as well as positive ones.
		/// </summary>
		Task<ItemResult<AssignmentResponse>> AssignmentMoveAsync(Guid faction_id, Guid assignment_id, Guid principal_id, int days, Action<bool> onFetching = null);
		Task<ActionResult> AssignmentMarkDownloadedAsync(Guid faction_id, Guid assignment_response_id, string calendar_id, Action<bool> onFetching = null);
		Task<ItemResult<ProgramRemarkReply>> ProgramRemarkReplyCreateAsync(Guid faction_id, ProgramRemarkReply remark, Action<bool> onFetching = null);
		Task<ItemResult<ProgramRemarkReply>> ProgramRemarkReplyUpdateTextAsync(Guid faction_id, Guid program_remark_reply_id, string text, Action<bool> onFetching = null);
		Task<ActionResult> ProgramRemarkReplyDeleteAsync(Guid faction_id, Guid program_remark_reply_id, string reason, Action<bool> onFetching = null);
		/// <summary>
		/// The two program downloads return raw byte arrays rather than an ItemResult, so the
		/// caller gets no result wrapper around the file contents.
		/// </summary>
		Task<byte[]> ProgramDownloadExcelAsync(Guid faction_id, Guid program_id, Action<bool> onFetching = null);
		Task<byte[]> ProgramDownloadPdfAsync(Guid faction_id, Guid program_id, Action<bool> onFetching = null);
		Task<ItemResult<OccasionRemark>> OccasionRemarkUpdateTextAsync(Guid faction_id, Guid occasion_remark_id, string text, Action<bool> onFetching = null);
		Task<ActionResult> OccasionRemarkDeleteAsync(Guid faction_id, Guid occasion_remark_id, string reason, Action<bool> onFetching = null);
		Task<ItemResult<OccasionRemark>> OccasionRemarkCreateAsync(Guid faction_id, OccasionRemark remark, Action<bool> onFetching = null);
		Task<ItemResult<OccasionRemarkReply>> OccasionRemarkReplyCreateAsync(Guid faction_id, OccasionRemarkReply remark, Action<bool> onFetching = null);
		Task<bool> OccasionRemarksGetUntilFoundAsync(RequestToken requestToken, Guid faction_id, Guid occasion_id, Guid occasion_remark_id, int take, Action<RequestToken, ListResult<OccasionRemark>> onFetched, Action<bool> onFetching = null);
		Task<bool> OccasionRemarksGetAsync(RequestToken requestToken, Guid faction_id, Guid occasion_id, int skip, int take, Action<RequestToken, ListResult<OccasionRemark>> onFetched, Action<bool> onFetching = null);
		Task<ActionResult> OccasionRemarkReplyDeleteAsync(Guid faction_id, Guid occasion_remark_reply_id, string reason, Action<bool> onFetching = null);
		Task<ItemResult<OccasionRemarkReply>> OccasionRemarkReplyUpdateTextAsync(Guid faction_id, Guid occasion_remark_reply_id, string text, Action<bool> onFetching = null);
		Task<ItemResult<Occasion>> OccasionGetAsync(Guid faction_id, Guid occasion_id, Action<bool> onFetching = null);
		/// <summary>
		/// Both public-profile members return the same two-parameter ListResult; one is keyed by
		/// principal_id, the other by account_id.
		/// </summary>
		Task<ListResult<PublicProfileData, PublicProfilePermissions>> PublicPrincipalProfileGetPublicData(Guid faction_id, Guid principal_id, Action<bool> onFetching = null);
		Task<ListResult<PublicProfileData, PublicProfilePermissions>> PublicProfileGetPublicData(Guid faction_id, Guid account_id, Action<bool> onFetching = null);
		Task<ListResult<Form>> FormsCompletedGetForAccount(Guid faction_id, Guid account_id, int skip, int take, Action<bool> onFetching = null);
		Task<ActionResult> ProfileUpdateField(Guid faction_id, ProfileFieldDataInput input, Action<bool> onFetching = null);
		Task<ActionResult> PrincipalUpdateField(Guid faction_id, PrincipalFieldDataInput input, Action<bool> onFetching = null);
		Task<ListResult<AccountSimple>> OcassionAttendeesFindUnsafeAsync(Guid faction_id, Guid occasion_id, string keyword, int skip, int take, Action<bool> onFetching = null);
		Task<ListResult<PrincipalRedemption>> PrincipalRedemptionsGetForPrincipalAsync(Guid faction_id, Guid principal_id, int skip, int take, Action<bool> onFetching = null);
		Task<ListResult<PrincipalEarning>> PrincipalEarningsGetForPrincipalAsync(Guid faction_id, Guid principal_id, int skip, int take, Action<bool> onFetching = null);
		/// <summary>
		/// Returns a two-parameter ListResult whose second type argument is SuzyAccountFaction;
		/// SurveysSubmitResponse uses the same second argument in an ItemResult.
		/// </summary>
		Task<ListResult<MissionSlim, SuzyAccountFaction>> SurveysGetAvailable(Guid faction_id, int skip, int take, Action<bool> onFetching = null);
		Task<ItemResult<SuzyAccount>> SurveysGetSelf(Guid faction_id, Action<bool> onFetching = null);
		Task<ListResult<MissionSlim>> SurveysGetSelfProfileQuestions(Guid faction_id, Action<bool> onFetching = null);
		Task<ItemResult<SuzyAccount>> SurveysUpdateSelf(Guid faction_id, SuzyProfileData suzyProfileData, Action<bool> onFetching = null);
		Task<ItemResult<ActionSlim, SuzyAccountFaction>> SurveysSubmitResponse(Guid faction_id, SuzyRespondInput input, Action<bool> onFetching = null);
		Task<ActionResult> SurveysSkipResponse(Guid faction_id, SuzyRespondInput input, Action<bool> onFetching = null);
		Task<ListResult<SuzyOffer>> SuzyOffersGet(Guid faction_id, int skip, int take, Action<bool> onFetching = null);
		/// <summary>
		/// Takes a suzy_account_id in addition to faction_id and pages with skip/take through a
		/// RequestToken callback.
		/// </summary>
		Task<bool> SuzyRedemptionGetAsync(RequestToken requestToken, Guid faction_id, Guid suzy_account_id, int skip, int take, Action<RequestToken, ListResult<SuzyRedemption>> onFetched, Action<bool> onFetching = null);
		Task<ItemResult<SuzyAccountFaction>> SuzyRedeemOffer(Guid faction_id, SuzyRedemption input, Action<bool> onFetching = null);
		/// <summary>
		/// Has force but no allowStale, unlike the other callback fetches that take both.
		/// </summary>
		Task<bool> CommandsGetAvailable(RequestToken requestToken, Guid faction_id, bool force, FetchedRequestDelegate<ListResult<Command>> onFetched, Action<bool> onFetching = null);
		/// <summary>
		/// CommandPrepare yields a Form for a command_id and CommandExecute takes an
		/// ExecuteCommandInput; nothing in the signatures links the two calls.
		/// </summary>
		Task<ItemResult<Form>> CommandPrepare(Guid faction_id, Guid command_id, Action<bool> onFetching = null);
		Task<ActionResult> CommandExecute(Guid faction_id, ExecuteCommandInput input, Action<bool> onFetching = null);
		/// <summary>
		/// The edit members from here on mostly come in pairs: each GetForEdit takes faction_id and
		/// an id and returns the item, and each UpdateContent takes faction_id and the whole item
		/// back.
		/// </summary>
		Task<ItemResult<OccasionRemark>> OccasionRemarkUpdateContentAsync(Guid faction_id, OccasionRemark occasionRemark, Action<bool> onFetching = null);
		Task<ItemResult<OccasionRemark>> OccasionRemarkGetForEditAsync(Guid faction_id, Guid occasion_remark_id, Action<bool> onFetching = null);
		Task<ItemResult<Remark>> RemarkGetForEditAsync(Guid faction_id, Guid remark_id, Action<bool> onFetching = null);
		Task<ItemResult<Remark>> RemarkUpdateContentAsync(Guid faction_id, Remark remark, Action<bool> onFetching = null);
		Task<ItemResult<Comment>> CommentGetForEditAsync(Guid faction_id, Guid comment_id, Action<bool> onFetching = null);
		Task<ItemResult<ProgramRemark>> ProgramRemarkGetForEditAsync(Guid faction_id, Guid program_remark_id, Action<bool> onFetching = null);
		Task<ItemResult<ProgramRemark>> ProgramRemarkUpdateContentAsync(Guid faction_id, ProgramRemark programRemark, Action<bool> onFetching = null);
		Task<ItemResult<OccasionRemarkReply>> OccasionRemarkReplyGetForEditAsync(Guid faction_id, Guid occasion_remark_reply_id, Action<bool> onFetching = null);
		Task<ItemResult<OccasionRemarkReply>> OccasionRemarkReplyUpdateContentAsync(Guid faction_id, OccasionRemarkReply occasionRemarkReply, Action<bool> onFetching = null);
		Task<ItemResult<ProgramRemarkReply>> ProgramRemarkReplyGetForEditAsync(Guid faction_id, Guid program_remark_reply_id, Action<bool> onFetching = null);
		Task<ItemResult<ProgramRemarkReply>> ProgramRemarkReplyUpdateContentAsync(Guid faction_id, ProgramRemarkReply programRemarkReply, Action<bool> onFetching = null);
		/// <summary>
		/// Takes a TestShareInput and yields only an ActionResult, with the usual optional
		/// onFetching.
		/// </summary>
		Task<ActionResult> StrandsShareTest(Guid faction_id, TestShareInput input, Action<bool> onFetching = null);
	}
}
