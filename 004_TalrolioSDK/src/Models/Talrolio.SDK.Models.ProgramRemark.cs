// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Models one remark an account posts on a program, with text, mentions, dismissed and markdown
    /// flags, and a payload. It adds these to the author, replies page, sections, token and mention
    /// list inherited from ProgramRemarkBase.
    /// </summary>
    public class ProgramRemark : ProgramRemarkBase
    {
        public ProgramRemark()
        {
        }
    
        public virtual System.Guid program_remark_id { get; set; }
    
        public virtual System.Guid program_id { get; set; }
    
        public virtual System.Guid account_id { get; set; }
    
        /// <summary>
        /// Nullable, so a remark linked to no discussion holds null.
        /// </summary>
        public virtual Nullable<System.Guid> program_discussion_id { get; set; }
    
        public virtual System.DateTime stamp_utc { get; set; }
    
        public virtual string text { get; set; }
    
        public virtual string mentions { get; set; }
    
        public virtual bool dismissed { get; set; }
    
        public virtual bool is_markdown { get; set; }
    
        public virtual string payload { get; set; }
    
        /// <summary>
        /// reply_total is a separate int and is not counted here from the inherited replies.
        /// </summary>
        public int reply_total { get; set; }
    
        public System.Guid faction_id { get; set; }
    
        public Talrolio.SDK.Models.EntityTranslation[] translations { get; set; }
    }
}
