// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Generated model for a discussion topic shared across programs.
    /// </summary>
    public class ProgramDiscussion : ProgramDiscussionBase
    {
        public ProgramDiscussion()
        {
        }
    
        public virtual System.Guid program_discussion_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual string name { get; set; }
    
        public virtual int importance { get; set; }
    
        /// <summary>
        /// Stored apart from the programs list in the base, so it may be set while that list is
        /// empty or null.
        /// </summary>
        public virtual bool any_program { get; set; }
    
        public virtual System.DateTime stamp_utc { get; set; }
    
        /// <summary>
        /// Non-virtual count, outside the column set.
        /// </summary>
        public int open_comments { get; set; }
    
        /// <summary>
        /// Array, not List, and may be null when no translations come back.
        /// </summary>
        public Talrolio.SDK.Models.EntityTranslation[] translations { get; set; }
    }
}
