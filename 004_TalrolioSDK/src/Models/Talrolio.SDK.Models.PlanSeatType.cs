// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Generated join of a plan to a seat type; PlanBase.components holds a list of these.
    /// </summary>
    public class PlanSeatType : SDKModel
    {
        public PlanSeatType()
        {
        }
    
        public virtual System.Guid plan_seat_type_id { get; set; }
    
        public virtual System.Guid plan_id { get; set; }
    
        public virtual System.Guid seat_type_id { get; set; }
    
        /// <summary>
        /// Plain int, with no meaning shown for its values.
        /// </summary>
        public virtual int optional_group { get; set; }
    
        /// <summary>
        /// Non-virtual, outside the column set.
        /// </summary>
        public String name { get; set; }
    }
}
