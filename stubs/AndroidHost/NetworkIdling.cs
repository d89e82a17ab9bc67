// Part of the device stand-in: counts the app's HTTP requests in flight (from .NET's HTTP diagnostics), so a command
// settles only once the answers the app waits for have come back, as a person would wait for the screen.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace AndroidHost
{
    static class NetworkIdling
    {
        static int _inFlight;
        static int _subscribed;

        public static int InFlight => Volatile.Read(ref _inFlight);

        public static void Start()
        {
            if (Interlocked.Exchange(ref _subscribed, 1) == 1) return;
            DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
            {
                if (listener.Name != "HttpHandlerDiagnosticListener") return;
                listener.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                {
                    if (IsLongPoll(e.Value)) return;
                    if (e.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref _inFlight);
                    else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref _inFlight);
                }), (name, _, _) => name.StartsWith("System.Net.Http.HttpRequestOut", StringComparison.Ordinal));
            }));
        }

        /// <summary>The real-time connection's requests (SignalR) stay open by design; they are not waited for.</summary>
        static bool IsLongPoll(object payload)
        {
            var request = payload?.GetType().GetProperty("Request")?.GetValue(payload) as System.Net.Http.HttpRequestMessage;
            return request?.RequestUri?.AbsolutePath.Contains("/signalr", StringComparison.OrdinalIgnoreCase) == true;
        }

        sealed class Observer<T> : IObserver<T>
        {
            readonly Action<T> _next;
            public Observer(Action<T> next) { _next = next; }
            public void OnNext(T value) => _next(value);
            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }
    }
}
