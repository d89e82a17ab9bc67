// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Generated model for a comment on a logged step.
    /// </summary>
    public class StepComment : StepCommentBase
    {
        public StepComment()
        {
        }
    
        public virtual System.Guid step_comment_id { get; set; }
    
        public virtual System.Guid path_step_id { get; set; }
    
        public virtual System.Guid account_id { get; set; }
    
        public virtual System.DateTime stamp_utc { get; set; }
    
        public virtual string text { get; set; }
    
        public virtual string mentions { get; set; }
    
        /// <summary>
        /// reply_total and faction_id are non-virtual, outside the column set.
        /// </summary>
        public int reply_total { get; set; }
    
        public System.Guid faction_id { get; set; }
    }
}
