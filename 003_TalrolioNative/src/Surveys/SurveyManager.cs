/*
 * Manages survey missions and offers for one faction on behalf of the signed-in account, and
 * pushes changes to registered listeners. Initialize resets per-faction state and starts a
 * background load. After that, a one-minute platform timer calls OnTimerTick, which ensures a
 * survey account and refreshes missions, and each successful mission refresh also refreshes
 * offers. EnsureSuzyAccount binds the survey account to the signed-in account id, and the refresh
 * methods re-fetch the account when that id differs. _timerState serves both as the stop flag and
 * as a generation counter, deciding which timer callbacks continue and which notifications reach
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Suzy.SDK.Models;

namespace Talrolio.Native.Surveys {
    public class SurveyManager : BaseClass {
        #region Constructor
        public static SurveyManager Recent;
        /// <summary>
        /// When false, Initialize, the refresh and account methods and the lifecycle hooks return
        /// without doing anything.
        /// </summary>
        public static bool ENABLED = true;

        public SurveyManager(ITalrolioApp talrolioApp) : base("SurveyManager") {
            TalrolioApp = talrolioApp;
        }
        #endregion

        #region Properties
        public ITalrolioApp TalrolioApp { get; protected set; }
        public Guid faction_id { get; protected set; }
        public bool LoadedSuzyAccount { get; protected set; }
        public SuzyAccount SuzyAccount { get; protected set; }
        public SuzyAccountFaction SuzyAccountFaction { get; protected set; }
        public List<MissionSlim> Missions { get; protected set; }
        public String MissionsError { get; protected set; }
        public bool MissionsLoaded { get; set; }
        public bool IsRefreshingMissions { get; protected set; }
        public List<SuzyOffer> Offers { get; set; }
        public String OffersError { get; protected set; }
        public bool IsRefreshingOffers { get; protected set; }


        /// <summary>
        /// Holds the account id the loaded survey account belongs to. It is set only when the
        /// server returns an existing account, so a locally created Discovery placeholder leaves it
        /// null.
        /// </summary>
        private Guid? _boundAccountID = null;
        private DateTime? _lastRetrievedMissions;
        private DateTime? _lastRetrievedOffers;
        /// <summary>
        /// -1 means stopped, and StartTimer moves it to 0 or higher. Every start therefore produces
        /// a new value for older timer callbacks to compare against.
        /// </summary>
        private int _timerState = -1;
        /// <summary>
        /// Holds the handle from ViewPlatform.StartTimer, which is passed back to
        /// ViewPlatform.StopTimer before each restart.
        /// </summary>
        private object _timerInstance = -1;
        /// <summary>
        /// Keyed by caller-chosen strings, so a listener can be replaced or removed by its key.
        /// </summary>
        private Dictionary<string, ISurveyListener> _listeners = new Dictionary<string, ISurveyListener>();
        #endregion

        #region Derived Properties
        public bool IsStopped { get { return _timerState == -1; } }
        /// <summary>
        /// A null Missions compares as false, so this is false both before loading and when the
        /// list is empty.
        /// </summary>
        public bool HasMissions { get { return Missions?.Count > 0; } }
        public bool AccountReady {
            get {
                if (SuzyAccount != null && SuzyAccount.suzy_account_status == SuzyAccountStatus.Active) {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Event Raisers



        /// <summary>
        /// The offer, mission and refreshing notifications are suppressed while the timer is
        /// stopped. Each raiser snapshots the listeners into a list, so a listener can register or
        /// unregister during its callback. Each listener's exception is swallowed so the remaining
        /// listeners are still notified.
        /// </summary>
        protected void RaiseOnOffersReceived() {
            ExecuteMethod(nameof(RaiseOnOffersReceived), () => {
                if (this.IsStopped) {
                    return;
                }
                var count = Offers?.Count;
                var listeners = _listeners.Values.ToList();
                foreach (var listener in listeners) {
                    try {
                        // A null Offers list is reported as a count of zero.
                        listener.OnOffersAvailable(count ?? 0);
                    } catch {
                        //Ignore
                    }
                }
            });
        }

        protected void RaiseOnOffersChanged() {
            ExecuteMethod(nameof(RaiseOnOffersChanged), () => {
                if (this.IsStopped) {
                    return;
                }
                var count = Offers?.Count;
                var listeners = _listeners.Values.ToList();
                foreach (var listener in listeners) {
                    try {
                        listener.OnOffersChanged();
                    } catch {
                        //Ignore
                    }
                }
            });
        }
        protected void RaiseOnMissionsReceived() {
            ExecuteMethod(nameof(RaiseOnMissionsReceived), () => {
                if (this.IsStopped) {
                    return;
                }
                var count = Missions?.Count;
                var listeners = _listeners.Values.ToList();
                foreach (var listener in listeners) {
                    try {
                        listener.OnMissionsAvailable(count ?? 0);
                    } catch {
                        //Ignore
                    }
                }
            });
        }

        protected void RaiseOnMissionsChanged() {
            ExecuteMethod(nameof(RaiseOnMissionsChanged), () => {
                if (this.IsStopped) {
                    return;
                }
                var count = Missions?.Count;
                var listeners = _listeners.Values.ToList();
                foreach (var listener in listeners) {
                    try {
                        listener.OnMissionsChanged();
                    } catch {
                        //Ignore
                    }
                }
            });
        }
        /// <summary>
        /// Unlike the offer and mission raisers, this has no IsStopped check, so listeners hear
        /// about a retrieved account even while polling is stopped.
        /// </summary>
        protected void RaiseOnSelfRetrieved() {
            ExecuteMethod(nameof(RaiseOnSelfRetrieved), () => {
                var listeners = _listeners.Values.ToList();
                foreach (var listener in listeners) {
                    try {
                        listener.OnSelfRetrieved();
                    } catch {
                        //Ignore
                    }
                }
            });
        }

        protected void RaiseOnSelfFactionRetrieved() {
            ExecuteMethod(nameof(RaiseOnSelfFactionRetrieved), () => {
                var listeners = _listeners.Values.ToList();
                foreach (var listener in listeners) {
                    try {
                        listener.OnSelfFactionRetrieved();
                    } catch {
                        //Ignore
                    }
                }
            });
        }

        /// <summary>
        /// Passed as the progress callback to both the mission fetch and the offer fetch, so both
        /// report through OnMissionsRefreshing.
        /// </summary>
        protected void OnRefreshing(bool refreshing) {
            ExecuteMethod(nameof(OnRefreshing), () => {
                if (this.IsStopped) {
                    return;
                }
                var listeners = _listeners.Values.ToList();
                foreach (var listener in listeners) {
                    try {
                        listener.OnMissionsRefreshing(refreshing);
                    } catch {
                        //Ignore
                    }
                }
            });
        }
        #endregion


        #region Timer/Sleep
        /// <summary>
        /// Only the state changes here. The platform timer's next callback sees the new state and
        /// reports false.
        /// </summary>
        protected void StopTimer() {
            this.ExecuteMethod(nameof(StopTimer), () => {
                LogTrace("Stopping Survey Timer");
                _timerState = -1;
            });
        }


        protected void StartTimer() {

            this.ExecuteMethod(nameof(StartTimer), () => {
                LogTrace("Starting Survey Timer");
                // Wraps back to 1 at Int16.MaxValue so the counter never overflows: -1 becomes 0,
                // 0 becomes 1, and 32767 becomes 1. Because it never returns to -1, IsStopped
                // stays false after any start.
                _timerState = _timerState >= Int16.MaxValue ? 1 : _timerState + 1;
                // Captured by the callback below. A later StartTimer or StopTimer changes
                // _timerState, so this callback's comparison fails from then on.
                var targetState = _timerState;

                // Stops the previous platform timer so that restarts do not stack parallel ticks.
                TalrolioApp.ViewPlatform.StopTimer(_timerInstance);
                _timerInstance = TalrolioApp.ViewPlatform.StartTimer(TimeSpan.FromMinutes(1), () => {
                    try {
                        //Start the timer over with an unawaited call
                        Task.Run(OnTimerTick);
                        // The tick is queued before this check, so one last OnTimerTick can run
                        // after the state changes. OnTimerTick repeats the account, faction and
                        // IsStopped checks to cover that case.
                        return targetState == _timerState && TalrolioApp.CurrentAccount != null && faction_id != Guid.Empty;
                    } catch {
                        return false;
                    }
                });
            });
        }

        /// <summary>
        /// Loads the survey account first when none is cached, and refreshes missions only if an
        /// account was obtained. The refresh is forced, so the ten-second freshness window never
        /// skips it.
        /// </summary>
        protected void OnTimerTick() {
            ExecuteMethodOrSkipAsync(nameof(OnTimerTick), async () => {
                if (TalrolioApp.CurrentAccount == null || faction_id == Guid.Empty) {
                    return;
                }
                if (IsStopped) {
                    return;
                }

                if (SuzyAccount == null) {
                    await EnsureSuzyAccount(false);
                }
                if (SuzyAccount != null) {
                    await RefreshMissions(true);
                }
            });
        }
        #endregion

        #region Mutators
        public void Initialize(Guid faction_id) {
            this.ExecuteMethod(nameof(Initialize), () => {
                if (!ENABLED) { return; }
                // Stopping first makes IsStopped true. That suppresses notifications from the
                // previous faction's in-flight work until the background task calls StartTimer.
                StopTimer();
                this.faction_id = faction_id;
                // An empty list, together with the null Offers below, makes the next
                // RefreshMissions and RefreshOffers fetch regardless of their freshness windows.
                this.Missions = new List<MissionSlim>();
                MissionsLoaded = false;
                this.Offers = null;
                _lastRetrievedOffers = null;
                this.SuzyAccountFaction = null;
                if (TalrolioApp.CurrentAccount != null && this.faction_id != Guid.Empty) {

                    // The account lookup and mission load run on a background task and are not
                    // awaited. Initialize returns immediately, and polling starts before the
                    // first load attempt so its results reach listeners.
                    Task.Run(() => {
                        base.ExecuteMethodAsync("Initialize", async () => {

                            StartTimer();

                            //No need to refresh the account as this task's primary function is updating missions
                            await EnsureSuzyAccount();

                            if (SuzyAccount != null) {
                                await RefreshMissions(true);
                            }
                        });
                    }).ConfigureAwait(false);
                }
            });
        }


        public Task RefreshOffers(bool force) {

            return ExecuteMethodOrSkipAsync(nameof(RefreshOffers), async () => {
                if (!ENABLED) {return;}
                //If the account has been switched, invalidate the SurveyAccount value
                if (SuzyAccount == null || _boundAccountID != TalrolioApp.CurrentAccount.account_id) {
                    await EnsureSuzyAccount(true);
                    if (SuzyAccount == null || _boundAccountID != TalrolioApp.CurrentAccount.account_id) {
                        return;
                    }
                }
                // A null list forces a fetch, which is the case for the first call after
                // Initialize.
                if (Offers == null) {
                    force = true;
                }


                // Skips the fetch when the last success was under 300 seconds ago. For example, a
                // success 240 seconds ago is skipped and one 360 seconds ago fetches again. Failed
                // fetches never update the timestamp.
                if (!force && _lastRetrievedOffers != null) {
                    var span = DateTime.UtcNow - _lastRetrievedOffers.Value;
                    if (span.TotalSeconds < 300) {
                        LogTrace("Offers are fresh enough");
                        return;
                    }
                }
                LogTrace("Offers Retrieving");
                try {
                    IsRefreshingOffers = true;

                    // Passes 0 and int.MaxValue as the paging arguments.
                    var offerResult = await Container.TalrolioApp.SuzyOffersGet(faction_id, 0, int.MaxValue, OnRefreshing);
                    IsRefreshingOffers = false;

                    if (offerResult.IsSuccess()) {
                        LogTrace("Offers Retrieved");


                        OffersError = String.Empty;
                        _lastRetrievedOffers = DateTime.UtcNow;
                        this.Offers = offerResult.items;
                        RaiseOnOffersReceived();
                        RaiseOnOffersChanged();
                    } else {
                        // On failure, the previous Offers and timestamp are kept and only the
                        // error text changes, so listeners are not notified.
                        OffersError = offerResult.GetMessage();
                    }
                } finally {
                    // Resets the flag even when the fetch throws.
                    IsRefreshingOffers = false;
                }
            });
        }

        public Task RefreshMissions(bool force) {
            return ExecuteMethodOrSkipAsync(nameof(RefreshMissions), async () => {
                if (!ENABLED) { return; }
                //If the account has been switched, invalidate the SurveyAccount value
                if (SuzyAccount == null || _boundAccountID != TalrolioApp.CurrentAccount.account_id) {
                    await EnsureSuzyAccount(true);
                    if (SuzyAccount == null || _boundAccountID != TalrolioApp.CurrentAccount.account_id) {
                        return;
                    }
                }

                // Only Active accounts fetch missions, so a Discovery placeholder stops here.
                if (SuzyAccount.suzy_account_status != SuzyAccountStatus.Active) {
                    return;
                }

                // An empty or missing list forces a fetch. A faction whose fetch returns no
                // missions is therefore queried on every call, not once per ten seconds.
                if (Missions == null || Missions.Count == 0) {
                    force = true;
                }


                // The window is ten seconds: a call 5 seconds after a success returns early, and a
                // call 12 seconds after fetches.
                if (!force && _lastRetrievedMissions != null) {
                    var span = DateTime.UtcNow - _lastRetrievedMissions.Value;
                    if (span.TotalSeconds < 10) {
                        LogTrace("Missions are fresh enough");
                        return;
                    }
                }
                LogTrace("Missions Retrieving");
                try {
                    IsRefreshingMissions = true;

                    var missionResult = await Container.TalrolioApp.SurveysGetAvailable(faction_id, 0, 10, OnRefreshing);
                    IsRefreshingMissions = false;

                    if (missionResult.IsSuccess()) {
                        // Offers refresh unforced, so their 300-second window still applies. This
                        // runs before the mission state is published, so offer listeners fire
                        // before mission listeners.
                        await RefreshOffers(false);
                        LogTrace("Missions Retrieved");


                        MissionsError = String.Empty;
                        if (missionResult.meta != null) {
                            // ReplaceSuzyAccountFaction decides whether the incoming totals
                            // replace the stored ones.
                            ReplaceSuzyAccountFaction(missionResult.meta);
                        }

                        _lastRetrievedMissions = DateTime.UtcNow;
                        this.Missions = missionResult.items;
                        this.MissionsLoaded = true;
                        RaiseOnMissionsReceived();
                        RaiseOnMissionsChanged();
                    } else {
                        MissionsError = missionResult.GetMessage();
                    }
                } finally {
                    IsRefreshingMissions = false;
                }
            });
        }

        public Task EnsureSuzyAccount(bool force = false) {

            return ExecuteMethodOrSkipAsync(nameof(EnsureSuzyAccount), async () => {
                if (!ENABLED) { return; }
                //If the account has been switched, invalidate the SurveyAccount value
                if (_boundAccountID.HasValue && _boundAccountID != TalrolioApp.CurrentAccount.account_id) {
                    _boundAccountID = null;
                    SuzyAccount = null;
                    LoadedSuzyAccount = false;
                }

                if (force || SuzyAccount == null) {
                    // Without force, a fetch happens only while nothing has been loaded.
                    if (force || LoadedSuzyAccount == false) {
                        LogTrace("SuzyAccount Retrieving");
                        var response = await Container.TalrolioApp.SurveysGetSelf(faction_id);

                        if (response.IsSuccess()) {
                            if (response.item == null) {
                                //If response.item is null, that means there has never been a SuzyAccount created for this 
                                //person so we will give them a SuzyAccount now, that will be saved when they get a mission
                                //and have their name updated

                                response.item = new SuzyAccount() {
                                    suzy_account_id = Container.TalrolioApp.CurrentAccount.account_id,
                                    account_id = Container.TalrolioApp.CurrentAccount.account_id,
                                    suzy_account_status = SuzyAccountStatus.Discovery
                                };
                            } else {
                                _boundAccountID = Container.TalrolioApp.CurrentAccount.account_id;

                            }
                            if (response.item.profile_data == null) {
                                // last_initial is the first character of last_name, so Smith gives
                                // S. It is an empty string when the last name is null or empty.
                                response.item.profile_data = new SuzyProfileData() {
                                    first_name = Container.TalrolioApp.CurrentAccount.first_name,
                                    last_initial = String.IsNullOrEmpty(Container.TalrolioApp.CurrentAccount.last_name) ? "" : $"{Container.TalrolioApp.CurrentAccount.last_name}".Substring(0, 1),
                                    profile_photo_url = Container.TalrolioApp.CurrentAccount.avatar.GetImageSmall()
                                };
                                // Fills profile_data.handle only when the faction is found;
                                // otherwise the handle stays unset.
                                var faction = Container.TalrolioApp.GetAvailableFaction(faction_id, false);
                                if (faction != null) {
                                    response.item.profile_data.handle = faction.handle;
                                }
                            }
                            LogTrace("SuzyAccount Retrieved");
                            // Caches the account and marks it loaded before notifying, so
                            // listeners that read SuzyAccount see the new value. A failed response
                            // leaves the cache and LoadedSuzyAccount unchanged.
                            ReplaceSuzyAccount(response.item);
                            RaiseOnSelfRetrieved();
                        }
                    }
                }
            });

        }

        /// <summary>
        /// LoadedSuzyAccount follows whether the argument is non-null. Passing null therefore lets
        /// the next unforced EnsureSuzyAccount fetch again.
        /// </summary>
        public void ReplaceSuzyAccount(SuzyAccount suzyAccount) {
            this.ExecuteMethod(nameof(ReplaceSuzyAccount), () => {
                SuzyAccount = suzyAccount;
                LoadedSuzyAccount = SuzyAccount != null;
            });
        }


        public void ReplaceSuzyAccountFaction(SuzyAccountFaction suzyAccountFaction) {
            this.ExecuteMethod(nameof(ReplaceSuzyAccount), () => {
                // Keeps the stored totals when they exceed the incoming ones. For example, stored
                // 120 points against incoming 100 keeps 120, while equal or higher incoming totals
                // replace them. Listeners are notified in both cases.
                if (this.SuzyAccountFaction != null) {
                    if (this.SuzyAccountFaction.total_earned_points > suzyAccountFaction.total_earned_points) {
                        RaiseOnSelfFactionRetrieved();
                        return;
                    }
                }


                this.SuzyAccountFaction = suzyAccountFaction;
                RaiseOnSelfFactionRetrieved();
            });
        }

        /// <summary>
        /// Removes only the first mission with that id, and notifies only when one was removed. The
        /// next successful refresh replaces the whole list.
        /// </summary>
        public void RemoveMission(Guid mission_id) {
            this.ExecuteMethod(nameof(RemoveMission), () => {
                if (Missions != null) {
                    var match = Missions.FirstOrDefault(x => x.mission_id == mission_id);
                    if (match != null) {
                        Missions.Remove(match);
                        RaiseOnMissionsChanged();
                    }
                }
            });
        }
        public void RegisterListener(string key, ISurveyListener listener) {
            this.ExecuteMethod(nameof(RegisterListener), () => {
                // Empty keys and null listeners are ignored, and a repeated key replaces the
                // earlier listener.
                if (string.IsNullOrEmpty(key) || listener == null) {
                    return;
                }
                _listeners[key] = listener;
            });
        }

        public void UnRegisterListener(string key) {
            this.ExecuteMethod(nameof(RegisterListener), () => {
                if (string.IsNullOrEmpty(key)) {
                    return;
                }
                _listeners.Remove(key);
            });
        }


        /// <summary>
        /// Each call bumps the timer generation, so a timer from an earlier start stops continuing
        /// on its next tick.
        /// </summary>
        public void OnResumeOrStart() {
            this.ExecuteMethod(nameof(OnResumeOrStart), () => {
                if (!ENABLED) { return; }
                StartTimer();
            });
        }
        public void OnSleep() {
            this.ExecuteMethod(nameof(OnSleep), () => {
                if (!ENABLED) { return; }
                StopTimer();
            });
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Listeners are dropped before the timer stops, and any exception here is swallowed so
        /// base.Dispose still runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    _listeners = null;
                    StopTimer();
                } catch {
                    //Super Dispose Protection
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
