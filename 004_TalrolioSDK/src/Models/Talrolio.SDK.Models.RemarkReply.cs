// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Models one reply to a remark, linked through remark_id and account_id. It adds a timestamp,
    /// text, mentions, a markdown flag, a payload and translations to the account, sections, token
    /// and mention list from RemarkReplyBase.
    /// </summary>
    public class RemarkReply : RemarkReplyBase
    {
        public RemarkReply()
        {
        }
    
        public virtual System.Guid remark_reply_id { get; set; }
    
        public virtual System.Guid remark_id { get; set; }
    
        public virtual System.Guid account_id { get; set; }
    
        /// <summary>
        /// Nullable, so a reply that references no bulletin holds null.
        /// </summary>
        public virtual Nullable<System.Guid> bulletin_id_ref { get; set; }
    
        public virtual System.DateTime stamp_utc { get; set; }
    
        public virtual string text { get; set; }
    
        public virtual string mentions { get; set; }
    
        public virtual bool is_markdown { get; set; }
    
        public virtual string payload { get; set; }
    
        public System.Guid faction_id { get; set; }
    
        public Talrolio.SDK.Models.EntityTranslation[] translations { get; set; }
    }
}
