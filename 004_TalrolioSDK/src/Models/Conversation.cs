/*
 * Data model for a conversation in a faction. It holds the creator, an optional channel, the
 * public and locked flags, the terms and accounts involved, and the read receipts.
 */
#pragma warning disable CS0108, CS1573, CS1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;
using CancellationToken = System.Threading.CancellationToken;

namespace Talrolio.SDK.Models
{
    // Generated from: Conversation.cs
    public class Conversation : ConversationBase
    {
        public Conversation() { }
        
        public virtual System.Guid conversation_id { get; set; }
        
        public virtual System.Guid faction_id { get; set; }
        
        public virtual System.Guid creator_account_id { get; set; }
        
        public virtual System.Nullable<System.Guid> channel_id { get; set; }
        
        public virtual bool is_public { get; set; }
        
        public virtual bool locked { get; set; }
        
        /// <summary>
        /// String form of the term ids. term_list below holds the same ids as Guids, and nothing in
        /// this class keeps the two in step.
        /// </summary>
        public virtual string term_ids { get; set; }
        
        /// <summary>
        /// The same applies to account ids and account_list.
        /// </summary>
        public virtual string account_ids { get; set; }
        
        public System.Collections.Generic.List<Guid> term_list { get; set; }
        
        public System.Collections.Generic.List<Guid> account_list { get; set; }
        
        public System.Collections.Generic.List<ConversationReceipt> receipts { get; set; }
    }
}
