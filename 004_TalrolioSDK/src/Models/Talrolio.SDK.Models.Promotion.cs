// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Describes one promotion in a faction: a name, start and end times, an int limit, an enabled
    /// flag, a code, validation and redemption messages, and two miscellaneous strings.
    /// </summary>
    public class Promotion : SDKModel
    {
        public Promotion()
        {
        }
    
        public virtual System.Guid promotion_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual string name { get; set; }
    
        public virtual System.DateTime start_utc { get; set; }
    
        public virtual System.DateTime end_utc { get; set; }
    
        /// <summary>
        /// A plain int that defaults to 0, and this class never compares it with consumption_total.
        /// </summary>
        public virtual int limit { get; set; }
    
        public virtual bool enabled { get; set; }
    
        public virtual string code { get; set; }
    
        public virtual string validation_message { get; set; }
    
        public virtual string redemption_message { get; set; }
    
        public virtual string misc_1 { get; set; }
    
        public virtual string misc_2 { get; set; }
    
        /// <summary>
        /// This is the only member that is not virtual.
        /// </summary>
        public int consumption_total { get; set; }
    }
}
