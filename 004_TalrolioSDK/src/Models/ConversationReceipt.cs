/*
 * Links an account to a conversation and the id of the latest message recorded for it, with
 * faction_id carried beside the stored fields.
 */
using System;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
    public class ConversationReceipt : SDKModel
    {
        public ConversationReceipt() { }


        // DB Properties
        public virtual Guid conversation_receipt_id { get; set; }
        public virtual Guid conversation_id { get; set; }
        public virtual Guid account_id { get; set; }
        /// <summary>
        /// latest_message_id is a non-nullable Guid, so an unset value is Guid.Empty.
        /// </summary>
        public virtual Guid latest_message_id { get; set; }


        // Extended model properties (set before sending)
        public Guid faction_id { get; set; }

    }
}
