/*
 * Plain data holder for a message, carrying Guid identifiers for faction, conversation and message
 * plus text fields; it has no behaviour of its own.
 */
namespace Talrolio.Native.RTC.Data {
    using System;

    public class MessageData {
        public MessageData() { }

        public string alert { get; set; }
        public Guid faction_id { get; set; }
        public string faction_name { get; set; }
        public Guid conversation_id { get; set; }
        public Guid message_id { get; set; }
        public string friend_name { get; set; }
        public string message { get; set; }
    }
}
