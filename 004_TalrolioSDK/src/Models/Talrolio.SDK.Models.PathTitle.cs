// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Generated model for a named rank on a track, with a threshold in min_value.
    /// </summary>
    public class PathTitle : SDKModel
    {
        public PathTitle()
        {
        }
    
        public virtual System.Guid path_title_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual System.Guid path_id { get; set; }
    
        public virtual string name { get; set; }
    
        public virtual int min_value { get; set; }
    
        /// <summary>
        /// A manually assigned title does not have to follow the min_value threshold order.
        /// </summary>
        public virtual bool manual_assigned { get; set; }
    
        public virtual string config_payload { get; set; }
    
        /// <summary>
        /// Non-virtual, so outside the overridable column set.
        /// </summary>
        public Talrolio.SDK.Models.UIConfiguration ui_config { get; set; }
    }
}
