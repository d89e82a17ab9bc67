// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Records one redemption of a promotion by an account, with the time of redemption, up to two
    /// optional Guid results and two optional int responses each paired with a name, two
    /// miscellaneous strings, the faction and the account name.
    /// </summary>
    public class PromotionConsumption : SDKModel
    {
        public PromotionConsumption()
        {
        }
    
        public virtual System.Guid promotion_consumption_id { get; set; }
    
        public virtual System.Guid promotion_id { get; set; }
    
        public virtual System.Guid account_id { get; set; }
    
        public virtual System.DateTime redeemed_utc { get; set; }
    
        /// <summary>
        /// result1 and result2 are nullable Guids, each matched to a name string only by its
        /// suffix, and nothing in this class ties a name to its Guid.
        /// </summary>
        public virtual Nullable<System.Guid> result1 { get; set; }
    
        public virtual Nullable<System.Guid> result2 { get; set; }
    
        public virtual string result1_name { get; set; }
    
        public virtual string result2_name { get; set; }
    
        /// <summary>
        /// The responses are nullable ints, so an unused response holds null rather than 0.
        /// </summary>
        public virtual Nullable<int> response1 { get; set; }
    
        public virtual Nullable<int> response2 { get; set; }
    
        public virtual string response1_name { get; set; }
    
        public virtual string response2_name { get; set; }
    
        public virtual string misc_1 { get; set; }
    
        public virtual string misc_2 { get; set; }
    
        public System.Guid faction_id { get; set; }
    
        public String account_name { get; set; }
    }
}
