/*
 * Keeps one SignalR hub connection per faction id in a static dictionary shared by every
 * RealTimeConnection instance, creating it under a static lock and optionally tearing down all
 * others first. HubConnectionInfo wraps a HubConnection: Initialize builds the hub, applies auth
 * headers, wires its events and creates the proxy, and Connect starts it only from Disconnected.
 * After each successful start, OnSignal messages are fanned out to receivers subscribed by event
 * name. Closes, socket errors and protocol errors trigger restarts, gated by the static
 * DISABLE_RECONNECT flag and the app's online state. App activation and deactivation flip
 * SHOULD_CONNECT and connect or disconnect every stored hub on a background task.
 */
namespace Talrolio.Native.RTC {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNet.SignalR.Client;
    using Microsoft.AspNet.SignalR.Client.Transports;
    using Newtonsoft.Json.Linq;
    using Suzy.SDK;
    using Talrolio.SDK;
    using Talrolio.SDK.Models;

    public class RealTimeConnection : BaseClass {
        public RealTimeConnection(ITalrolioApp talrolioApp) : base(nameof(RealTimeConnection)) {
            this.TalrolioApp = talrolioApp;
        }

        public ITalrolioApp TalrolioApp { get; set; }

        /// <summary>
        /// Static, so it is shared by all instances; the activation loops read it on each pass and
        /// stop early once the app state has flipped again.
        /// </summary>
        public static bool SHOULD_CONNECT = true;

        /// <summary>
        /// Fire-and-forget: this returns before the hub exists, so a Subscribe call made right
        /// after it can still find no entry and return false.
        /// </summary>
        public void EnsureConnectionBegin(Guid faction_id, AppServer server, bool disconnectFromOthers) {
            ExecuteMethod(nameof(EnsureConnectionBegin), () => {
                Task.Run(() => {
                    this.EnsureConnectionSynchronous(faction_id, server, disconnectFromOthers);
                }).ConfigureAwait(false);
            });
        }

        protected static object _SignalRClientsRoot = new object();
        /// <summary>
        /// Keyed by faction id alone, so each faction has at most one hub, whatever server it was
        /// created for.
        /// </summary>
        protected static ConcurrentDictionary<Guid, HubConnectionInfo> _HubConnections = new ConcurrentDictionary<Guid, HubConnectionInfo>();

        public HubConnectionInfo EnsureConnectionSynchronous(Guid faction_id, AppServer server, bool disconnectFromOthers) {
            return ExecuteFunction("EnsureConnection", () => {
                var server_url = CoreAssumptions.BASE_URL;
                if (server != null && !string.IsNullOrEmpty(server.api_url)) {
                    server_url = server.api_url;
                }

                // Slashes are trimmed before the suffix check, so a value ending in "/api/" first
                // ends in "/api" and then in "/"; Initialize trims that last slash. Any value
                // ending in those three letters, in any case, loses them.
                server_url = server_url.Trim('/');

                // Desc:
                // remove /api from the end of the baseurl
                if (server_url.EndsWith("api", StringComparison.OrdinalIgnoreCase)) {
                    server_url = server_url.Substring(0, server_url.Length - 3);
                }

                var uniqueKey = string.Format("{0}:{1}", faction_id, server_url);

                HubConnectionInfo info = null;
                lock (RealTimeConnection._SignalRClientsRoot) {
                    // An existing entry is returned as is, even if a different server is passed
                    // now; nothing below runs for it.
                    _HubConnections.TryGetValue(faction_id, out info);

                    // Desc:
                    // if we're supposed to reset, do so
                    if (info == null) {
                        // Disconnecting the others only happens when a new hub has to be created;
                        // every stored hub is stopped and disposed, errors from either step are
                        // ignored, and the dictionary is emptied.
                        if (disconnectFromOthers) {
                            var existing = RealTimeConnection._HubConnections.Values.ToList();
                            foreach (var signal in existing) {
                                try {
                                    signal.Disconnect();
                                    signal.Dispose();
                                } catch { }
                            }
                            RealTimeConnection._HubConnections.Clear();
                        }

                        // Desc:
                        // append the faction id in case we use one of the other servers later
                        info = new HubConnectionInfo(TalrolioApp, faction_id);
                        // Initialize must run before Connect, because Connect does nothing while
                        // Hub is null.
                        info.Initialize(faction_id, server_url);

                        RealTimeConnection._HubConnections[faction_id] = info;
                        // Connect only begins the start, so the returned info may still be
                        // connecting.
                        info.Connect();
                    }
                }
                return info;
            });
        }

        public bool Subscribe(Guid faction_id, string eventName, ISignalReceiver receiver) {
            return ExecuteFunction(nameof(Subscribe), () => {
                HubConnectionInfo info = null;
                // Returns false when no hub has been created for this faction, so
                // EnsureConnectionSynchronous has to run first.
                if (_HubConnections.TryGetValue(faction_id, out info) && info != null) {
                    info.Subscribe(eventName, receiver);
                    return true;
                }
                return false;
            });
        }

        public bool UnSubscribe(Guid faction_id, string eventName, ISignalReceiver receiver) {
            return ExecuteFunction(nameof(UnSubscribe), () => {
                HubConnectionInfo info = null;
                if (_HubConnections.TryGetValue(faction_id, out info) && info != null) {
                    info.UnSubscribe(eventName, receiver);
                    return true;
                }
                return false;
            });
        }

        /// <summary>
        /// The flag is set before the background loop starts, so a deactivation arriving during the
        /// loop stops the remaining connects.
        /// </summary>
        public void OnAppActivated() {
            ExecuteMethod(nameof(OnAppActivated), () => {
                SHOULD_CONNECT = true;
                Task.Run(() => {
                    ExecuteMethod(nameof(OnAppActivated), () => {
                        // The values are copied to a list, so hubs added or removed meanwhile do
                        // not disturb the loop.
                        var existing = RealTimeConnection._HubConnections.Values.ToList();
                        foreach (var signal in existing) {
                            // Desc:
                            // Ignore if we're supposed to abort
                            if (!SHOULD_CONNECT) {
                                break;
                            }

                            signal.Connect();
                        }
                    });
                });
            });
        }

        /// <summary>
        /// Mirror of activation: clearing the flag first lets a later activation cut this
        /// disconnect loop short.
        /// </summary>
        public void OnAppDeactivated() {
            ExecuteMethod(nameof(OnAppDeactivated), () => {
                SHOULD_CONNECT = false;
                Task.Run(() => {
                    ExecuteMethod(nameof(OnAppDeactivated), () => {
                        var existing = RealTimeConnection._HubConnections.Values.ToList();
                        foreach (var signal in existing) {
                            // Desc:
                            // Ignore if we're supposed to abort
                            if (SHOULD_CONNECT) {
                                break;
                            }

                            signal.Disconnect();
                        }
                    });
                });
            });
        }
    }

    /// <summary>
    /// One hub connection for a single faction, with its auth headers, reconnect handling and
    /// per-event subscriber sets.
    /// </summary>
    public class HubConnectionInfo : BaseClass {
        public const string HUB_NAME = "talrolioSignalRHub";

        public HubConnectionInfo(ITalrolioApp talrolioApp, Guid faction_id) : base(nameof(HubConnectionInfo)) {
            this.TalrolioApp = talrolioApp;
            this.FactionID = faction_id;
        }

        /// <summary>
        /// Both ids are shifted on every state change, so Previous holds the id from before the
        /// latest change.
        /// </summary>
        public string PreviousConnectionID { get; protected set; }

        public string CurrentConnectionID { get; protected set; }
        
        public HubConnection Hub { get; protected set; }

        public IHubProxy HubProxy { get; protected set; }

        public Guid FactionID { get; set; }

        #region Subscriptions

        /// <summary>
        /// Maps an event name to its receivers; the HashSets are only read or changed under the
        /// static _SubscriberRoot lock.
        /// </summary>
        protected ConcurrentDictionary<string, HashSet<ISignalReceiver>> _subscribers = new ConcurrentDictionary<string, HashSet<ISignalReceiver>>();
        
        #endregion

        protected ITalrolioApp TalrolioApp { get; set; }

        /// <summary>
        /// Static, so it is shared by all hubs: Disconnect on any hub sets it and Connect on any
        /// hub clears it.
        /// </summary>
        public static bool DISABLE_RECONNECT = false;

        public void Initialize(Guid faction_id, string server) {
            ExecuteMethod(nameof(Initialize), () => {
                // Passing true for useDefaultUrl makes the SignalR client append its default
                // "/signalr" path to the server address.
                Hub = new HubConnection(string.Format("{0}", server.Trim('/')), true);

                // Headers are also reapplied before every start, so each start sends the
                // credentials produced at that time.
                this.ApplyAuthHeaders(Hub);

                Hub.Error += this.OnConnectionError;
                Hub.StateChanged += this.OnConnectionStateChanged;
                Hub.Closed += this.OnConnectionClosed;
                Hub.ConnectionSlow += OnConnectionSlow;

                HubProxy = Hub.CreateHubProxy(HUB_NAME);
            });
        }

        public void Connect() {
            ExecuteMethod(nameof(Connect), () => {
                // Cleared so that a later close of this connection schedules a reconnect again.
                DISABLE_RECONNECT = false;
                if (Hub != null) {
                    // Only a Disconnected hub is started; Connected, Connecting and Reconnecting
                    // are left to run.
                    switch (Hub.State) {
                        case ConnectionState.Connected:
                            break;
                        case ConnectionState.Connecting:
                            break;
                        case ConnectionState.Reconnecting:
                            break;
                        case ConnectionState.Disconnected:
                            HubStart();
                            break;
                    }
                }
            });
        }

        public void Disconnect() {
            ExecuteMethod(nameof(Disconnect), () => {
                // Set before Stop, so the Closed event that Stop raises does not schedule a
                // reconnect.
                DISABLE_RECONNECT = true;
                Hub?.Stop();
            });
        }

        public void Subscribe(string eventName, ISignalReceiver signalReceiver) {
            ExecuteMethod(nameof(Subscribe), () => {
                // Checked again inside the lock, so two callers racing on a new name create only
                // one set.
                if (!_subscribers.ContainsKey(eventName)) {
                    lock (HubConnectionInfo._SubscriberRoot) {
                        if (!_subscribers.ContainsKey(eventName)) {
                            _subscribers[eventName] = new HashSet<ISignalReceiver>();
                        }
                    }
                }
                lock (HubConnectionInfo._SubscriberRoot) {
                    // HashSet ignores a receiver that is already there, so subscribing twice still
                    // delivers each signal once.
                    _subscribers[eventName].Add(signalReceiver);
                }
            });
        }

        public void UnSubscribe(string signalName, ISignalReceiver signalReceiver) {
            ExecuteMethod(nameof(UnSubscribe), () => {
                lock (HubConnectionInfo._SubscriberRoot) {
                    // An unknown name is a no-op, and a set left empty stays in the dictionary.
                    if (_subscribers.ContainsKey(signalName)) {
                        _subscribers[signalName].Remove(signalReceiver);
                    }
                }
            });
        }

        /// <summary>
        /// The returned task is the continuation, which completes after the start result is
        /// handled; a failed start is logged instead of being rethrown through it.
        /// </summary>
        protected Task HubStart() {
            return ExecuteFunction(nameof(HubStart), () => {
                this.ApplyAuthHeaders(Hub);

                return Hub.Start().ContinueWith(tsk => {
                    ExecuteMethod(nameof(HubStart) + ".Continue", () => {
                        if (tsk.IsFaulted) {
                            LogError(tsk.Exception, nameof(HubStart));
                        }
                        else {
                            // The previous OnSignal handler is disposed before a new one is
                            // registered, so repeated restarts do not deliver each signal more
                            // than once.
                            _subscription = _subscription.DisposeSafe();
                            _subscription = this.HubProxy.OnSignal(HubProxy_OnSignalReceived);
                            // Calls the server method InitializeWeb with this faction id in an
                            // array; its result is not awaited.
                            HubProxy.Invoke("InitializeWeb", new Guid[] { this.FactionID });
                        }
                    });
                });
            });
        }

        private IDisposable _subscription;

        protected void ApplyAuthHeaders(HubConnection hubConnection) {
            ExecuteMethod(nameof(ApplyAuthHeaders), () => {
                // Headers are written by key, so reapplying them replaces the earlier values;
                // api_key and api_signature are sent under the shorter names "ak" and "as", and
                // every other key is copied as is.
                var authHeaders = TalrolioApp.GetSDKAuthenticated(this.FactionID).GenerateAuthorizationHeader();

                foreach (var header in authHeaders) {
                    if (header.Key == "api_key") {
                        hubConnection.Headers["ak"] = header.Value;
                    }
                    else if (header.Key == "api_signature") {
                        hubConnection.Headers["as"] = header.Value;
                    }
                    else {
                        hubConnection.Headers[header.Key] = header.Value;
                    }
                }
            });
        }

        /// <summary>
        /// Event handlers are detached before the hub is disposed, so no callback runs against a
        /// disposed hub; any error here is ignored.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);

            if (disposing) {
                try {
                    if (Hub != null) {
                        Hub.Error -= this.OnConnectionError;
                        Hub.StateChanged -= this.OnConnectionStateChanged;
                        Hub.Closed -= this.OnConnectionClosed;
                        Hub.ConnectionSlow -= this.OnConnectionSlow;
                        Hub = Hub.DisposeSafe();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Callback for when signalr connection state changed
        /// </summary>
        /// <param name="stateChange"></param>
        protected void OnConnectionStateChanged(StateChange stateChange) {
            ExecuteMethod(nameof(OnConnectionStateChanged), () => {
                this.PreviousConnectionID = this.CurrentConnectionID;
                this.CurrentConnectionID = this.Hub.ConnectionId;
            });
        }

        /// <summary>
        /// Callback for when the signalr connection reports an error
        /// </summary>
        /// <param name="exception"></param>
        protected void OnConnectionError(Exception exception) {
            ExecuteMethod(nameof(OnConnectionError), () => {
                // Only the first inner exception of an AggregateException is examined by the
                // checks below.
                var aggEx = exception as AggregateException;
                if (aggEx != null && aggEx.InnerExceptions.Count > 0) {
                    exception = aggEx.InnerExceptions[0];
                }

                if (exception is System.Net.ProtocolViolationException) {
                    // A protocol violation restarts at once, but only while the app reports being
                    // online.
                    if (Hub != null && this.TalrolioApp.IsOnline) {
                        // Bad frame info, disconnect
                        LogWarning("Protocol violation!, attempting reconnect", "");
                        Hub.Stop();
                        HubStart();
                    }
                }

                if (exception is System.Net.Sockets.SocketException) {
                    if (Hub != null) {
                        LogWarning("Socket exception!, attempting reconnect in 300ms", "");
                        // A socket error waits 300 ms, then checks online state again before
                        // stopping and restarting.
                        Task.Delay(300).ContinueWith(a => {
                            ExecuteMethod(nameof(OnConnectionError) + ".Retry", () => {
                                if (this.TalrolioApp.IsOnline) {
                                    Hub.Stop();
                                    HubStart();
                                }
                                else {
                                    LogWarning("App is offline, aborting signalR connection", "");
                                }
                            });
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Subscribed to ConnectionSlow, but its body is empty, so slow-connection notices have no
        /// effect.
        /// </summary>
        protected void OnConnectionSlow() {
            ExecuteMethod(nameof(OnConnectionSlow), () => {

            });
        }

        /// <summary>
        /// Callback for when the signalr connection has been closed
        /// </summary>
        protected void OnConnectionClosed() {
            ExecuteMethod(nameof(OnConnectionClosed), () => {
                // A close caused by Disconnect is skipped because DISABLE_RECONNECT is set; any
                // other close waits 4000 ms, then restarts only if the app is online and the hub
                // is not already Connected.
                if (Hub != null && !DISABLE_RECONNECT) {
                    LogWarning("connection closed, attempting reconnect in 4000ms", "");
                    Task.Run(async () => {
                        // Wait 4 seconds to reconnect just in case the server crashed
                        await Task.Delay(4000);

                        if (!this.TalrolioApp.IsOnline) {
                            LogWarning("App is offline, aborting signalR connection", "");
                            return;
                        }

                        // Reload the auth headers just to be sure
                        if (Hub.State != ConnectionState.Connected) {
                            this.ApplyAuthHeaders(Hub);
                            await HubStart();
                        }
                    })
                    .ConfigureAwait(false);
                }
            });
        }

        /// <summary>
        /// Static, so one lock guards the subscriber sets of every HubConnectionInfo instance.
        /// </summary>
        private static object _SubscriberRoot = new object();

        /// <summary>
        /// Callback for when a new signalr message has been received
        /// </summary>
        /// <param name="message"></param>
        protected void HubProxy_OnSignalReceived(SignalMessage message) {
            ExecuteMethod(nameof(HubProxy_OnSignalReceived), () => {
                ISignalReceiver[] receivers = null;
                // The receivers are copied to an array under the lock and called outside it, so a
                // receiver can subscribe or unsubscribe during its callback without changing the
                // set that is being read.
                lock (HubConnectionInfo._SubscriberRoot) {
                    HashSet<ISignalReceiver> set = null;
                    if (_subscribers.TryGetValue(message.name, out set)
                        && set != null) {
                        // Create array from supported receivers
                        receivers = set.ToArray();
                    }
                }

                // Send signal to all receivers
                if (receivers != null) {
                    foreach (var receiver in receivers) {
                        // An exception from one receiver is swallowed, so the remaining receivers
                        // still get the signal.
                        try {
                            receiver.OnSignalReceived(message.name, message.payload);
                        }
                        catch { }
                    }
                }
            });
        }
    }
}
