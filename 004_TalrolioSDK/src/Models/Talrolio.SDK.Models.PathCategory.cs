// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Generated model for a grouping of tracks within one faction; Path.path_category_id points at
    /// path_category_id here.
    /// </summary>
    public class PathCategory : SDKModel
    {
        public PathCategory()
        {
        }
    
        public virtual System.Guid path_category_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual bool visible { get; set; }
    
        public virtual bool for_profile { get; set; }
    
        public virtual int priority { get; set; }
    
        public virtual string category_name { get; set; }
    
        public virtual string config_payload { get; set; }
    
        /// <summary>
        /// Not virtual, unlike the stored members above, so a subclass cannot override it.
        /// </summary>
        public Talrolio.SDK.Models.UIConfiguration ui_config { get; set; }
    }
}
