namespace Talrolio.Native.RTC {
    using System.Linq;
    using Microsoft.AspNet.SignalR.Client;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Represents an individual message from the client's perspective
    /// </summary>
    public class SignalMessage {
        /// <summary>
        /// Filled by OnSignal from each item's name and payload fields; payload holds the token's
        /// JSON text.
        /// </summary>
        public SignalMessage() { }

        /// <summary>
        /// Name of the event/event
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Payload that comes with it
        /// </summary>
        public string payload { get; set; }
    }
}
