namespace Talrolio.Native.RTC {
    using System;
    using System.Collections.Generic;

    using Microsoft.AspNet.SignalR.Client;
    using Microsoft.AspNet.SignalR.Client.Hubs;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Core Extensions
    /// </summary>
    public static class _HubExtensions {
        /// <summary>
        /// Extension method to register out standard OnSignal event handler and convert the array of items into a fixed class
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static IDisposable OnSignal(this IHubProxy proxy, Action<SignalMessage> action) {
            // Listens for the hub method "OnSignal"; one call can carry several items, and each
            // becomes one SignalMessage.
            var subscription = proxy.Subscribe("OnSignal");
            Action<IList<JToken>> handler = (args) => {
                if (args != null && args.Count > 0) {
                    foreach (var data in args) {
                        var item = new SignalMessage();
                        // Each item must carry both "name" and "payload"; if one is missing, this
                        // handler throws for that call.
                        item.name = data["name"].ToString();
                        item.payload = data["payload"].ToString();
                        // Items are handed to the action one by one, in the order received.
                        action(item);
                    }
                }
            };
            subscription.Received += handler;

            // Disposing removes only this handler; the subscription itself stays registered.
            return new DisposableAction(() => subscription.Received -= handler);
        }
    }
}
