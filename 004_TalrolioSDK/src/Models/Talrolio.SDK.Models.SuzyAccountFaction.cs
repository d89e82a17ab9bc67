// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Links a SuzyAccount to a faction. It holds a last sync time, point totals, a key pair, a
    /// display name and the latest completion time.
    /// </summary>
    public class SuzyAccountFaction : SDKModel
    {
        public SuzyAccountFaction()
        {
        }
    
        public virtual System.Guid suzy_account_faction_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual System.Guid suzy_account_id { get; set; }
    
        public virtual Nullable<System.DateTime> last_sync_utc { get; set; }
    
        /// <summary>
        /// The ObsoleteAttribute flags any use of this property with the message shown, so the
        /// earned and unredeemed totals below are the non-obsolete point fields.
        /// </summary>
        [System.ObsoleteAttribute("Computed during redemption")]
        public virtual int total_redeemed_points { get; set; }
    
        public String api_key { get; set; }
    
        public String api_secret { get; set; }
    
        public int total_earned_points { get; set; }
    
        public int total_unredeemed_points { get; set; }
    
        public String display_name { get; set; }
    
        public Nullable<System.DateTime> latest_completed_utc { get; set; }
    }
}
