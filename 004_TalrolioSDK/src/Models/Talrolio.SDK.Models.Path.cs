// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Describes one path in a faction. It has three required Guid keys, optional links to other
    /// entities, and settings for how steps are named, accumulated, reported, approved, published
    /// and signalled. Instances start empty through the parameterless constructor and are filled
    /// property by property, and nothing in the class checks one value against another.
    /// </summary>
    public class Path : PathBase
    {
        public Path()
        {
        }
    
        public virtual System.Guid path_id { get; set; }
    
        public virtual System.Guid path_category_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        /// <summary>
        /// All six links from here down to occasion_id are nullable Guids, so a path tied to none
        /// of them carries null in each.
        /// </summary>
        public virtual Nullable<System.Guid> account_id_owner { get; set; }
    
        public virtual Nullable<System.Guid> principal_id { get; set; }
    
        public virtual Nullable<System.Guid> group_id { get; set; }
    
        public virtual Nullable<System.Guid> group_id_ignore { get; set; }
    
        public virtual Nullable<System.Guid> term_id { get; set; }
    
        public virtual Nullable<System.Guid> occasion_id { get; set; }
    
        public virtual Talrolio.SDK.Models.PathScope scope { get; set; }
    
        public virtual bool visible { get; set; }
    
        public virtual int priority { get; set; }
    
        public virtual string title { get; set; }
    
        public virtual string step_name_singular { get; set; }
    
        public virtual string step_name_plural { get; set; }
    
        public virtual Talrolio.SDK.Models.StepAccumulation step_accumulation { get; set; }
    
        public virtual Talrolio.SDK.Models.ReportMechanism report_mechanism { get; set; }
    
        public virtual Talrolio.SDK.Models.ApprovalFlow approval_flow { get; set; }
    
        public virtual Talrolio.SDK.Models.PublicityLevel publicity_level { get; set; }
    
        public virtual Talrolio.SDK.Models.SignalEntity signal_entity { get; set; }
    
        /// <summary>
        /// The two bounds are separate ints that both default to 0, and no code here relates them
        /// to each other.
        /// </summary>
        public virtual int min_step_value { get; set; }
    
        public virtual int max_step_value { get; set; }
    
        public virtual bool is_multi_user { get; set; }
    
        public virtual bool directory_enabled { get; set; }
    
        public virtual string signal_code { get; set; }
    
        public virtual string config_payload { get; set; }
    
        /// <summary>
        /// Unlike every member above, category_name and ui_config are not virtual, so a subclass
        /// can override the members above but not these two.
        /// </summary>
        public String category_name { get; set; }
    
        public Talrolio.SDK.Models.UIConfiguration ui_config { get; set; }
    }
}
