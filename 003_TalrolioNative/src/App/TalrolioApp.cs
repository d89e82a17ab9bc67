/*
 * Holds the app's session over the SDK: the signed-in account and its factions, one SDK client per
 * server address and key, the persisted preferences, config and translations, and the per-faction
 * notification counts. Initialize restores the saved state from the cache host, then refreshes the
 * config and the account from the server. ReplaceUser and LogOff swap or clear the account, and
 * both clear the SDK clients under _accountLock so that no kept client carries another account's
 * keys. Server calls run through FetchAsync, CallAsync or CallUnsafeAsync, which differ in how a
 * failure reaches the caller.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Realms;
using Talrolio.Native.App.Config;
using Talrolio.Native.Caching;
using Talrolio.Native.RTC;
using Talrolio.SDK;
using Talrolio.SDK.Exceptions;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native.App
{
    /// <summary>
    /// The app over the Talrolio SDK: the signed-in account and its factions, one SDK per faction
    /// (a faction may live on its own server), the caches, translations and notification counts.
    /// The account, preferences and translations are kept in the cache host, so a signed-in
    /// member stays signed in across starts.
    /// </summary>
    public partial class TalrolioApp : BaseClass, ITalrolioApp
    {
        /// <summary>
        /// Fixed cache host keys, one per kind of saved value. The account is stored under a single
        /// key, so only one signed-in account is remembered per install.
        /// </summary>
        const string KEY_ACCOUNT = "account";
        const string KEY_PREFERENCES = "preferences";
        const string KEY_APPCONFIG = "app_config";
        const string KEY_TRANSLATIONS = "translations";
        const string KEY_PUSH_TOKEN = "push_token";

        /// <summary>
        /// SDK clients keyed by "address|api_key" (see GetSDKAuthenticated). A faction on another
        /// server, or a new set of keys, therefore gets its own client.
        /// </summary>
        readonly ConcurrentDictionary<string, TalrolioSDK> _sdks = new ConcurrentDictionary<string, TalrolioSDK>();
        /// <summary>
        /// The last counts per faction. UpdateNotificationCountParallel replaces an entry whole,
        /// and Badge sums the entries.
        /// </summary>
        readonly ConcurrentDictionary<Guid, NotificationInfo> _notifications = new ConcurrentDictionary<Guid, NotificationInfo>();
        /// <summary>
        /// Held by ReplaceUser and LogOff, so that reading the previous account, setting the new
        /// one, clearing the SDK clients and saving happen as one step between them.
        /// </summary>
        readonly object _accountLock = new object();
        /// <summary>
        /// Set by Initialize and null before it runs; Initialization then reports a completed task.
        /// </summary>
        Task _initialization;

        public TalrolioApp(IViewPlatform viewPlatform, ICacheHost cacheHost, IDataCache dataCache)
            : base(nameof(TalrolioApp))
        {
            // Defaults for translations, preferences and config are created here, so none of them
            // is null even before Initialize replaces them from the cache.
            ViewPlatform = viewPlatform;
            CacheHost = cacheHost;
            DataCache = dataCache;
            Translation = new TranslationCache();
            AppPreferences = new AppPreferences();
            AppConfig = new AppConfig();
            RealTime = new RealTimeConnection(this);
        }

        public IViewPlatform ViewPlatform { get; }
        public ICacheHost CacheHost { get; }
        public IDataCache DataCache { get; }
        public AppConfig AppConfig { get; private set; }
        public AccountInfo CurrentAccount { get; private set; }
        public TranslationCache Translation { get; }
        public RealTimeConnection RealTime { get; }
        public AppPreferences AppPreferences { get; private set; }
        public string EntryCode { get; set; }

        /// <summary>
        /// Uses the device's two-letter language unless a preferred culture was saved. For example,
        /// with no preference on a German device the result is "de".
        /// </summary>
        public string CurrentCulture => string.IsNullOrEmpty(AppPreferences.PreferredCulture) ? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName : AppPreferences.PreferredCulture;

        public bool IsOnline => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();

        /// <summary>The member ids of the account, one per faction it is a member of.</summary>
        public List<Guid> CurrentMemberIDs => GetAvailableFactions().Where(x => x.member_id.HasValue).Select(x => x.member_id.Value).ToList();

        /// <summary>The badge: all unread counts of all factions.</summary>
        public int Badge => _notifications.Values.Sum(x => x.global_badge);

        /// <summary>Completes when the start-up work (saved account, settings, config) is done.</summary>
        public Task Initialization => _initialization ?? Task.CompletedTask;

        #region Start

        /// <summary>
        /// Reads back the saved account, preferences, config and translations, then refreshes
        /// the config and, when signed in, the account from the server.
        /// </summary>
        public void Initialize()
        {
            _initialization = ExecuteMethodAsync(nameof(Initialize), async () =>
            {
                // The cache host is read on a worker thread, so these reads don't hold the
                // caller's thread.
                await Task.Run(() =>
                {
                    AppPreferences = CacheHost.Get<AppPreferences>(KEY_PREFERENCES) ?? new AppPreferences();
                    AppConfig = CacheHost.Get<AppConfig>(KEY_APPCONFIG) ?? new AppConfig();
                    var translations = CacheHost.Get<Dictionary<string, TranslationDictionary>>(KEY_TRANSLATIONS);
                    if (translations != null)
                    {
                        Translation.CultureTranslations = translations;
                    }
                    // The account is restored before the config call, so the config request below
                    // is already signed with the saved keys.
                    CurrentAccount = CacheHost.Get<AccountInfo>(KEY_ACCOUNT);
                });

                // Runs through CallAsync, so a failed config fetch is logged and leaves the saved
                // or default config in place without stopping the account refresh that follows.
                var config = await CallAsync(null, () => GetSDKAuthenticated(null).Server.GetAppConfigAsync(ViewPlatform.ShortName));
                if (config.IsSuccess() && config.item != null)
                {
                    AppConfig = config.item;
                    CacheHost.Set(KEY_APPCONFIG, AppConfig);
                }

                // Only a saved account is refreshed; a member who was signed out at the last run
                // stays signed out.
                if (CurrentAccount != null)
                {
                    await RefreshAccountAsync();
                }
            });
        }

        public void OnAppActivated()
        {
            ExecuteMethod(nameof(OnAppActivated), () =>
            {
                // The realtime connection is resumed only when signed in, whereas OnAppDeactivated
                // runs whether signed in or not.
                if (CurrentAccount != null)
                {
                    RealTime.OnAppActivated();
                }
            });
        }

        public void OnAppDeactivated()
        {
            ExecuteMethod(nameof(OnAppDeactivated), () => RealTime.OnAppDeactivated());
        }

        #endregion

        #region Account

        public Task<ItemResult<AccountInfo>> LoginAsyncSafe(AuthLoginInput info, string impersonate = "", Action<bool> onProcessing = null)
        {
            return CallAsync(onProcessing, async () =>
            {
                var result = await GetSDKAuthenticated(null).Auth.LoginAsync(info);
                if (result.IsSuccess() && result.item != null)
                {
                    // The new account is swapped in first, so the impersonation call below is
                    // signed with its keys. If impersonation fails, the logged-in account stays
                    // and the failed impersonation result is what gets returned.
                    ReplaceUser(result.item);
                    if (!string.IsNullOrEmpty(impersonate))
                    {
                        result = await GetSDKAuthenticated(null).Accounts.ImpersonateAsync(impersonate);
                        if (result.IsSuccess() && result.item != null)
                        {
                            ReplaceUser(result.item);
                        }
                    }
                }
                return result;
            });
        }

        public Task<ItemResult<AccountInfo>> RegisterAsyncSafe(MemberRegisterInput info, Action<bool> onProcessing = null)
        {
            return CallAsync(onProcessing, async () =>
            {
                var result = await GetSDKAuthenticated(null).Auth.RegisterAsync(info);
                if (result.IsSuccess() && result.item != null)
                {
                    ReplaceUser(result.item);
                }
                return result;
            });
        }

        public void LoginAutomatic(AccountInfo accountInfo)
        {
            ExecuteMethod(nameof(LoginAutomatic), () => ReplaceUser(accountInfo));
        }

        /// <summary>
        /// Takes a fresh copy of the account. A copy without keys (as accounts/self gives) keeps the
        /// keys the account signed in with.
        /// </summary>
        public void ReplaceUser(AccountInfo accountInfo)
        {
            ExecuteMethod(nameof(ReplaceUser), () =>
            {
                AccountInfo previous;
                lock (_accountLock)
                {
                    previous = CurrentAccount;
                    // A copy is given the previous keys only when it is for the same account id
                    // and carries no api_key of its own. A copy for a different account is stored
                    // exactly as it came.
                    if (accountInfo != null && previous != null && previous.account_id == accountInfo.account_id && string.IsNullOrEmpty(accountInfo.api_key))
                    {
                        accountInfo.api_key = previous.api_key;
                        accountInfo.api_secret = previous.api_secret;
                    }
                    // The SDK clients are dropped whenever the account id or the key changes, or
                    // either side is null, since each client holds the keys it was made with. A
                    // refresh of the same account with the same key keeps them.
                    if (previous == null || accountInfo == null || previous.account_id != accountInfo.account_id || previous.api_key != accountInfo.api_key)
                    {
                        _sdks.Clear();
                    }
                    CurrentAccount = accountInfo;
                    // Stored even when null, which forgets the saved account.
                    CacheHost.Set(KEY_ACCOUNT, accountInfo);
                }
                if (accountInfo != null)
                {
                    // Runs on every non-null replace, including account refreshes.
                    ViewPlatform.Analytics?.OnLoggedOn();
                    // Firebase makes one token per install: an account that signs in gets the stored one.
                    if (previous?.account_id != accountInfo.account_id && CacheHost.Get<string>(KEY_PUSH_TOKEN) is string token)
                    {
                        PersistPushNotificationToken(token);
                    }
                }
            });
        }

        public Task RefreshAccountAsync()
        {
            return ExecuteMethodAsync(nameof(RefreshAccountAsync), async () =>
            {
                if (CurrentAccount == null)
                {
                    return;
                }
                try
                {
                    // Exceptions here are not turned into results. Only a 401 or 403 is caught
                    // below and signs the member out; any other error passes on to
                    // ExecuteMethodAsync.
                    var result = await GetSDKAuthenticated(null).Accounts.GetSelfAsync();
                    if (result.IsSuccess() && result.item != null)
                    {
                        ReplaceUser(result.item);
                    }
                }
                catch (Exception ex) when (IsUnauthorized(ex))
                {
                    // The server no longer takes the account's keys: it was signed out elsewhere.
                    LogOff(true, true);
                }
            });
        }

        /// <summary>
        /// notifyViewPlatform tells the platform's analytics the account left (the side menu's sign
        /// out); redirect opens the start screen whether told or not (a sign-up link's start picks up
        /// EntryCode there).
        /// </summary>
        public void LogOff(bool notifyViewPlatform, bool redirect)
        {
            ExecuteMethod(nameof(LogOff), () =>
            {
                // The SDK is taken before the lock clears _sdks, so the background logout still
                // carries the departing account's keys.
                var sdk = CurrentAccount != null ? GetSDKAuthenticated(null) : null;
                if (sdk != null)
                {
                    // Not awaited: the local sign-out continues without waiting for the server,
                    // and CallAsync keeps a failed logout from surfacing.
                    Task.Run(() => CallAsync(null, () => sdk.Auth.LogoutAsync()));
                }
                lock (_accountLock)
                {
                    CurrentAccount = null;
                    CacheHost.Set<AccountInfo>(KEY_ACCOUNT, null);
                    _sdks.Clear();
                    _notifications.Clear();
                }
                // The cached pages belong to the departing account, so all of them go. The recent
                // faction is also forgotten so that it is not reopened for whoever signs in next.
                DataCache.Clear();
                ApplyAppPreferences(pref =>
                {
                    pref.RecentFactionID = null;
                    return true;
                });
                RealTime.OnAppDeactivated();
                if (notifyViewPlatform)
                {
                    ViewPlatform.Analytics?.OnLoggedOff();
                }
                ViewPlatform.OnLoggedOff(redirect);
            });
        }

        public void ApplyAppPreferences(Func<AppPreferences, bool> action)
        {
            ExecuteMethod(nameof(ApplyAppPreferences), () =>
            {
                // The action reports whether it changed anything, and the preferences are written
                // back only then.
                if (action(AppPreferences))
                {
                    CacheHost.Set(KEY_PREFERENCES, AppPreferences);
                }
            });
        }

        public T UserCacheGet<T>(string token) where T : class => CacheHost.Get<T>(UserKey(token));

        public void UserCacheSet<T>(string token, T value) where T : class => CacheHost.Set(UserKey(token), value);

        /// <summary>
        /// Scopes keys per account, giving "user_{account_id}_{token}"; when signed out, the id
        /// part is empty.
        /// </summary>
        string UserKey(string token) => $"user_{CurrentAccount?.account_id}_{token}";

        public Realm GenerateRealm() => Realm.GetInstance();

        public string GenerateSearchByString(string userNameOrHandle) => "by:" + (userNameOrHandle ?? string.Empty).TrimStart('@');

        public Task PersistPushNotificationToken(string deviceToken)
        {
            return ExecuteMethodAsync(nameof(PersistPushNotificationToken), async () =>
            {
                // The token is stored before the signed-in check. A signed-out device therefore
                // keeps it, and ReplaceUser registers it when an account signs in.
                CacheHost.Set(KEY_PUSH_TOKEN, deviceToken);
                if (CurrentAccount != null)
                {
                    await GetSDKAuthenticated(null).Accounts.RegisterPushTokenAsync(new PushInput { platform = ViewPlatform.ShortName, token = deviceToken });
                }
            });
        }

        #endregion

        #region Factions

        /// <summary>
        /// The factions the account belongs to, each once: as a member, or as a manager when it
        /// is only a manager there (or preferManager asks for the manager's view).
        /// </summary>
        public List<FactionPublic> GetAvailableFactions(bool preferManager = false)
        {
            // Read once into a local, so that both lists come from the same account even if
            // ReplaceUser runs meanwhile.
            var account = CurrentAccount;
            if (account == null)
            {
                return new List<FactionPublic>();
            }
            var members = account.factions_member ?? new List<FactionPublic>();
            var managers = account.factions_manager ?? new List<FactionPublic>();
            var first = preferManager ? managers : members;
            var second = preferManager ? members : managers;
            // Example: an account that is a member of A and B and a manager of B and C gets A, B
            // (member copy), C by default. With preferManager it gets B, C (manager copies), then
            // A. A faction found in both lists appears once, taken from the first list.
            return first.Concat(second.Where(x => !first.Any(y => y.faction_id == x.faction_id))).ToList();
        }

        public FactionPublic GetAvailableFaction(Guid faction_id, bool preferManager = false) => GetAvailableFactions(preferManager).FirstOrDefault(x => x.faction_id == faction_id);

        public bool IsManager(Guid faction_id) => CurrentAccount?.factions_manager?.Any(x => x.faction_id == faction_id) == true;

        public void FactionClearCache() => DataCache.Clear();

        /// <summary>
        /// Every cache key begins with the faction id, so this clears that faction's entries for
        /// all accounts. InvalidateMethods, by contrast, clears only the current account's named
        /// methods.
        /// </summary>
        public void FactionInvalidateCache(Guid faction_id) => DataCache.ClearWithPrefix(faction_id.ToString());

        public Task<ItemResult<FactionSimple>> GetFactionByCode(string code, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(null).Factions.GetByCode(code));
        }

        public Task<ItemResult<FactionPublic>> GetFactionForOrphan(Guid faction_id, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, () => GetSDKAuthenticated(faction_id).Factions.GetForOrphan(faction_id));
        }

        /// <summary>The factions whose code is the term (codes are what members are given to join).</summary>
        public Task<bool> LookupFactionAsync(string term, Action<ListResult<FactionSimple>> onFetched, Action<bool> onFetching = null)
        {
            return FetchAsync(onFetching, async () =>
            {
                var found = await GetSDKAuthenticated(null).Factions.GetByCode(term);
                // A refusal ("no faction has the code") is a search that found none.
                var list = new ListResult<FactionSimple> { success = true };
                if (found.IsSuccess() && found.item != null)
                {
                    list.items.Add(found.item);
                }
                onFetched(list);
            });
        }

        /// <summary>
        /// An access code names a faction: signed in, the member joins it; signed out, sign-up
        /// starts for it.
        /// </summary>
        public Task<ItemResult<RedeemResponse>> VerifyAccessCode(RedeemInput input, Action<bool> onFetching = null)
        {
            return CallAsync(onFetching, async () =>
            {
                var faction = await GetSDKAuthenticated(null).Factions.GetByCode(input.code);
                var response = new RedeemResponse { code = input.code, success = faction.IsSuccess() && faction.item != null };
                if (!response.success)
                {
                    // faction.GetMessage is given the localized text to fall back on when the
                    // lookup fails.
                    response.message = faction.GetMessage(GetLocalizedText(I18NToken.Error_MissingCode, "That access code was not found."));
                }
                else if (CurrentAccount == null)
                {
                    // Signed out: no join happens here. The caller gets the faction id and is sent
                    // to the identity screen.
                    response.faction_id = faction.item.faction_id;
                    response.next_screen = RedeemScreen.Identity;
                }
                else
                {
                    // Signed in: the member joins here, and success now follows the join rather
                    // than the lookup. The account the join returns goes out as login_info for the
                    // auto-login screen.
                    var joined = await GetSDKAuthenticated(null).Factions.ReedemCodeAsync(new FactionRegisterInput { code = input.code });
                    response.success = joined.IsSuccess();
                    response.message = joined.message;
                    response.faction_id = faction.item.faction_id;
                    response.login_info = joined.item;
                    response.next_screen = RedeemScreen.AutoLogin;
                }
                // Success and message are copied onto the wrapper, so callers can read them from
                // either the result or the response.
                return new ItemResult<RedeemResponse>(response) { success = response.success, message = response.message };
            });
        }

        public Task<ItemResult<AccountInfo>> RedeemCodeUnsafeAsync(FactionRegisterInput input, Action<bool> onFetching = null)
        {
            // Errors are not caught and reach the caller, though onFetching is still reset.
            return CallUnsafeAsync(onFetching, async () =>
            {
                var result = await GetSDKAuthenticated(null).Factions.ReedemCodeAsync(input);
                if (result.IsSuccess() && result.item != null)
                {
                    ReplaceUser(result.item);
                }
                return result;
            });
        }

        #endregion

        #region SDK

        /// <summary>
        /// The SDK for a faction, signed with the account's keys (or unsigned when signed out):
        /// a faction on its own server gets that server's address.
        /// </summary>
        public TalrolioSDK GetSDKAuthenticated(Guid? faction_id)
        {
            // The trailing '/' is trimmed so the key is the same whether or not the address ends
            // with one. When signed out, the key ends in "|" and the client has no keys.
            var url = GetSDKUrl(faction_id).TrimEnd('/');
            var account = CurrentAccount;
            return _sdks.GetOrAdd(url + "|" + account?.api_key, _ => new TalrolioSDK(account?.api_key, account?.api_secret, url));
        }

        /// <summary>The API address for the faction, ending with '/'.</summary>
        public string GetSDKUrl(Guid? faction_id)
        {
            var url = CoreAssumptions.BASE_URL;
            if (faction_id.HasValue)
            {
                // Only factions visible to the account are looked up. Any other id, or a faction
                // whose server has no api_url, falls back to the base address.
                var server = GetAvailableFaction(faction_id.Value)?.server;
                if (!string.IsNullOrEmpty(server?.api_url))
                {
                    url = server.api_url;
                }
            }
            // An address ending in "//" and one with no slash both come out with exactly one
            // trailing '/'.
            return url.TrimEnd('/') + "/";
        }

        public bool IsUnauthorized(Exception ex)
        {
            // Handles both a bare EndpointException and one wrapped in an AggregateException;
            // Flatten reaches wrappers nested inside other AggregateExceptions.
            var endpoint = (ex as AggregateException)?.Flatten().InnerExceptions.OfType<EndpointException>().FirstOrDefault() ?? ex as EndpointException;
            // Forbidden counts as well, so wherever this check is used a 403 signs the member out
            // just like a 401.
            return endpoint != null && (endpoint.StatusCode == HttpStatusCode.Unauthorized || endpoint.StatusCode == HttpStatusCode.Forbidden);
        }

        /// <summary>
        /// Example: faction F, account A, method "M" and arguments (3, null) give "F_A_M_3_", since
        /// null joins as empty. Dates use the round-trip "O" format, so the key does not depend on
        /// the culture. InvalidateMethods clears these keys by the "F_A_M_" prefix.
        /// </summary>
        string CacheKey(Guid faction_id, string method, params object[] args) =>
            $"{faction_id}_{CurrentAccount?.account_id}_{method}_{string.Join("_", args.Select(x => x is DateTime d ? d.ToString("O") : x?.ToString()))}";

        /// <summary>Runs a fetch that hands its data on itself, telling onFetching while it runs.</summary>
        async Task<bool> FetchAsync(Action<bool> onFetching, Func<Task> fetch)
        {
            onFetching?.Invoke(true);
            try
            {
                await fetch();
                return true;
            }
            catch (Exception ex)
            {
                LogError(ex, nameof(FetchAsync));
                // A rejected key signs the member out and opens the start screen. Any other
                // failure just returns false.
                if (IsUnauthorized(ex))
                {
                    LogOff(true, true);
                }
                return false;
            }
            finally
            {
                // Runs on both success and failure, so the caller's busy state is always turned
                // off.
                onFetching?.Invoke(false);
            }
        }

        /// <summary>
        /// Runs a call: a failure comes back as an unsuccessful result carrying the error's
        /// message, so callers read success and message alike.
        /// </summary>
        async Task<T> CallAsync<T>(Action<bool> onFetching, Func<Task<T>> call) where T : ActionResult, new()
        {
            onFetching?.Invoke(true);
            try
            {
                return await call();
            }
            catch (Exception ex)
            {
                LogError(ex, nameof(CallAsync));
                // The inner exception's message is preferred over the wrapper's. T needs a
                // parameterless constructor for this.
                return new T { success = false, message = (ex.InnerException ?? ex).Message };
            }
            finally
            {
                onFetching?.Invoke(false);
            }
        }

        /// <summary>A call that changes what a cached list shows: once it succeeds, that cache is dropped, so the list is fetched again.</summary>
        async Task<T> Invalidating<T>(Task<T> call, Action invalidate) where T : ActionResult
        {
            var result = await call;
            // A null or failed result leaves the cache untouched.
            if (result != null && result.IsSuccess())
            {
                invalidate();
            }
            return result;
        }

        /// <summary>Runs a call whose failure the caller handles (the UnSafe members).</summary>
        async Task<T> CallUnsafeAsync<T>(Action<bool> onFetching, Func<Task<T>> call)
        {
            onFetching?.Invoke(true);
            try
            {
                return await call();
            }
            finally
            {
                onFetching?.Invoke(false);
            }
        }

        #endregion

        #region Localization

        public string GetLocalizedText(I18NToken token, string defaultText) => GetLocalizedText(token.ToString(), defaultText);

        public string GetLocalizedText(string token, string defaultText) => Translation.GetLocalizedText(CurrentCulture, token, defaultText);

        public void UpdatePreferredCulture(string culture)
        {
            ApplyAppPreferences(pref =>
            {
                pref.PreferredCulture = culture;
                return true;
            });
        }

        /// <summary>Fetches the translations when they are older than the config's interval, or when forced.</summary>
        public Task UpdateTranslations(bool force)
        {
            return ExecuteMethodAsync(nameof(UpdateTranslations), async () =>
            {
                var last = AppPreferences.LastTranslationCheck;
                // Example: with a 24-hour interval, a check made 10 hours ago returns here, while
                // one made 30 hours ago, or a forced call, fetches. With no LastTranslationCheck
                // yet, the translations are always fetched.
                if (!force && last.HasValue && DateTime.UtcNow - last.Value < TimeSpan.FromHours(AppConfig.TranslationIntervalHours))
                {
                    return;
                }
                var result = await GetSDKAuthenticated(null).Server.GetLocalizedTranslationsAsync(ViewPlatform.ShortName, force);
                if (result.IsSuccess() && result.item != null)
                {
                    Translation.CultureTranslations = result.item;
                    CacheHost.Set(KEY_TRANSLATIONS, result.item);
                    // The check time moves only on success, so a failed fetch is tried again on
                    // the next call.
                    ApplyAppPreferences(pref =>
                    {
                        pref.LastTranslationCheck = DateTime.UtcNow;
                        return true;
                    });
                }
            });
        }

        #endregion

        #region Notification counts

        /// <summary>The last counts the server gave for the faction (zeros before the first).</summary>
        public NotificationInfo NotificationResultCacheGet(Guid faction_id) => _notifications.GetOrAdd(faction_id, _ => new NotificationInfo());

        /// <summary>
        /// Changes the cached instance in place; nothing is saved or fetched.
        /// </summary>
        public void NotificationResultCacheInject(Guid faction_id, Action<NotificationInfo> action) => action(NotificationResultCacheGet(faction_id));

        /// <summary>
        /// Lets the caller move the faction's seen-up-to times (what counts as new); when it
        /// changed them, the counts are asked for again.
        /// </summary>
        public void NotificationInputUpdateValue(Guid faction_id, Func<NotificationInput, NotificationInfo, bool> inputAction)
        {
            ExecuteMethod(nameof(NotificationInputUpdateValue), () =>
            {
                var input = NotificationInputGet(faction_id);
                // The input is kept per account and faction in the cache host. It is saved, and
                // the counts refreshed, only when the action reports a change.
                if (inputAction(input, NotificationResultCacheGet(faction_id)))
                {
                    UserCacheSet(NotificationInputKey(faction_id), input);
                    UpdateNotificationCountParallel(faction_id);
                }
            });
        }

        /// <summary>Asks the server for the faction's counts in the background and keeps them.</summary>
        public void UpdateNotificationCountParallel(Guid faction_id)
        {
            // Fire and forget: the caller returns at once, and a signed-out app skips the request.
            Task.Run(() => ExecuteMethodAsync(nameof(UpdateNotificationCountParallel), async () =>
            {
                if (CurrentAccount == null)
                {
                    return;
                }
                var result = await GetSDKAuthenticated(faction_id).Factions.SelfNotifications(faction_id, NotificationInputGet(faction_id));
                if (result.IsSuccess() && result.item != null)
                {
                    // The faction's entry is replaced whole, so Badge picks up the new counts. The
                    // dashboard activity, if set, is then told to resync.
                    _notifications[faction_id] = result.item;
                    Container.DashboardActivity?.SyncNotifications(true);
                }
            }));
        }

        /// <summary>
        /// A faction with no saved input gets a fresh NotificationInput.
        /// </summary>
        NotificationInput NotificationInputGet(Guid faction_id) => UserCacheGet<NotificationInput>(NotificationInputKey(faction_id)) ?? new NotificationInput();

        /// <summary>
        /// UserKey adds the account prefix, giving
        /// "user_{account_id}_notification_input_{faction_id}".
        /// </summary>
        static string NotificationInputKey(Guid faction_id) => "notification_input_" + faction_id;

        #endregion
    }
}
