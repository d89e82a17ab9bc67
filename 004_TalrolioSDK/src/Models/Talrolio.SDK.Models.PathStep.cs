// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Records one step logged by an account on a principal's path. It carries a timestamp, an
    /// approval flag, four int tallies, notes, external id strings and optional links to an asset
    /// and a form response.
    /// </summary>
    public class PathStep : SDKModel
    {
        public PathStep()
        {
        }
    
        public virtual System.Guid path_step_id { get; set; }
    
        public virtual System.Guid principal_id { get; set; }
    
        public virtual System.Guid principal_path_id { get; set; }
    
        public virtual System.Guid account_id { get; set; }
    
        public virtual Nullable<System.Guid> asset_id { get; set; }
    
        public virtual Nullable<System.Guid> form_response_id { get; set; }
    
        public virtual string external_group_id { get; set; }
    
        public virtual string external_id { get; set; }
    
        public virtual System.DateTime stamp_utc { get; set; }
    
        public virtual bool approved { get; set; }
    
        /// <summary>
        /// value_count, value_win, value_loss and value_draw are independent ints, each 0 when
        /// never set, and no total is kept among them here.
        /// </summary>
        public virtual int value_count { get; set; }
    
        public virtual int value_win { get; set; }
    
        public virtual int value_loss { get; set; }
    
        public virtual int value_draw { get; set; }
    
        public virtual string notes { get; set; }
    
        /// <summary>
        /// The last three members are not virtual, and form_id is nullable, so a step with no form
        /// holds null there.
        /// </summary>
        public String value_display { get; set; }
    
        public Nullable<System.Guid> form_id { get; set; }
    
        public String display_name { get; set; }
    }
}
