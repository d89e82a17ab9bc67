/*
 * Links an original entry to the entry that replies to it. It also holds a stamp for when the link
 * became active and the numeric item_id required by IItemID.
 */
#pragma warning disable CS0108, CS1573, CS1591

using System;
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
    // Generated from: EntryReply.cs
    public class EntryReply : EntryReplyBase, IItemID
    {
        public long item_id { get; set; }
        
        public EntryReply() { }
        
        public virtual System.Guid entry_reply_id { get; set; }
        
        /// <summary>
        /// entry_id_orig is the entry being answered; entry_id_reply is the entry that answers it.
        /// </summary>
        public virtual System.Guid entry_id_orig { get; set; }
        
        public virtual System.Guid entry_id_reply { get; set; }
        
        /// <summary>
        /// UI: Date this record became active.
        /// </summary>
        public System.DateTime stamp_utc { get; set; }        
    }
}
