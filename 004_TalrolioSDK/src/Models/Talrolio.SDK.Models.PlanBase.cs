// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Abstract base that adds trial and component data to Plan.
    /// </summary>
    public abstract class PlanBase : SDKModel
    {
        public bool has_trial { get; set; }
    
        /// <summary>
        /// Not set by the constructor, so it stays null until deserialization or a caller fills it.
        /// </summary>
        public List<Talrolio.SDK.Models.PlanSeatType> components { get; set; }
    
        protected PlanBase()
        {
        }
    }
}
