// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Describes one field attached to a path: its name, description, field type, publicity level,
    /// required flag, int priority, a raw payload string and a typed FieldConfig. An instance
    /// starts empty and is filled by setting properties, and no rule here links payload to config.
    /// </summary>
    public class PathField : SDKModel
    {
        public PathField()
        {
        }
    
        public virtual System.Guid path_field_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual System.Guid path_id { get; set; }
    
        public virtual string name { get; set; }
    
        public virtual string description { get; set; }
    
        public virtual Talrolio.SDK.Models.FieldType field_type { get; set; }
    
        public virtual Talrolio.SDK.Models.PublicityLevel publicity_level { get; set; }
    
        public virtual bool required { get; set; }
    
        public virtual int priority { get; set; }
    
        public virtual string payload { get; set; }
    
        /// <summary>
        /// This is the only member that is not virtual.
        /// </summary>
        public Talrolio.SDK.Models.FieldConfig config { get; set; }
    }
}
