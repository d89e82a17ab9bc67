/*
 * Carries a conversation summary: the latest message and its time, participant name pairs, an
 * attached ConversationResponse, channel fields and UI-only values.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
    public class ConversationBase : SDKModel
    {

        public DateTime latest_stamp_utc { get; set; }
        public Message latest_message { get; set; }

        public List<IDPair> account_names { get; set; }
        public ConversationResponse conversation_response { get; set; }

        /// <summary>
        /// channel_name is a separate field from is_channel, and nothing here ties the name to the
        /// flag.
        /// </summary>
        public bool is_channel { get; set; }
        public string channel_name { get; set; }

        // UI only
        public string ui_token { get; set; }

        public string ui_text{ get; set; }
        public bool is_new_conversation { get; set; }
    }
}
