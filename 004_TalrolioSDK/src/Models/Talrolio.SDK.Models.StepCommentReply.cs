// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Generated model for a reply to a step comment.
    /// </summary>
    public class StepCommentReply : StepCommentReplyBase
    {
        public StepCommentReply()
        {
        }
    
        /// <summary>
        /// Its id is named comment_reply_id, the same as in CommentReply.
        /// </summary>
        public virtual System.Guid comment_reply_id { get; set; }
    
        public virtual System.Guid step_comment_id { get; set; }
    
        public virtual System.Guid account_id { get; set; }
    
        public virtual Nullable<System.Guid> feed_item_id_ref { get; set; }
    
        public virtual System.DateTime stamp_utc { get; set; }
    
        public virtual string text { get; set; }
    
        public virtual string mentions { get; set; }
    
        /// <summary>
        /// Non-virtual faction_id.
        /// </summary>
        public System.Guid faction_id { get; set; }
    }
}
