/*
 * Stores one account's archive and flag state for a conversation, with nullable UTC timestamps and
 * a flag_color string alongside plain is_archived and is_flagged booleans.
 */
using System;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
    public class ConversationResponse : ConversationResponseBase
    {
        public ConversationResponse() { }


        // DB Properties
        public virtual Guid conversation_response_id { get; set; }
        public virtual Guid conversation_id { get; set; }
        public virtual Guid account_id { get; set; }

        public virtual DateTime? archived_utc { get; set; }
        public virtual DateTime? flagged_utc { get; set; }
        public virtual string flag_color { get; set; }


        /// <summary>
        /// These booleans are separate from archived_utc and flagged_utc; nothing here keeps each
        /// pair consistent, so setting one leaves the other unchanged.
        /// </summary>
        public bool is_archived { get; set; }
        public bool is_flagged { get; set; }

        // Extended model properties (set before sending)
        public Guid faction_id { get; set; }

    }
}
