// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Models one reply to a comment. It adds its own ids, a timestamp, text, mentions, a markdown
    /// flag, a payload and translations to the account, sections, token and mention list inherited
    /// from CommentReplyBase. The empty constructor lets an instance be created bare and then
    /// filled one property at a time.
    /// </summary>
    public class CommentReply : CommentReplyBase
    {
        public CommentReply()
        {
        }
    
        public virtual System.Guid comment_reply_id { get; set; }
    
        public virtual System.Guid comment_id { get; set; }
    
        public virtual System.Guid account_id { get; set; }
    
        /// <summary>
        /// This is nullable, so a reply that references no feed item can hold null here, while the
        /// three ids above are plain Guids and always hold some value.
        /// </summary>
        public virtual Nullable<System.Guid> feed_item_id_ref { get; set; }
    
        public virtual System.DateTime stamp_utc { get; set; }
    
        public virtual string text { get; set; }
    
        public virtual string mentions { get; set; }
    
        public virtual bool is_markdown { get; set; }
    
        public virtual string payload { get; set; }
    
        public System.Guid faction_id { get; set; }
    
        public Talrolio.SDK.Models.EntityTranslation[] translations { get; set; }
    }
}
