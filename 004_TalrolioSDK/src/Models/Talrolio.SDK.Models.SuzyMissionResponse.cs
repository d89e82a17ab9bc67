// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Records one mission response under a SuzyAccountFaction. It holds optional completion and
    /// feedback times, earned, unredeemed and before-upgrade point counts, and a feedback quality
    /// value.
    /// </summary>
    public class SuzyMissionResponse : SDKModel
    {
        public SuzyMissionResponse()
        {
        }
    
        public virtual System.Guid suzy_mission_response_id { get; set; }
    
        public virtual System.Guid suzy_account_faction_id { get; set; }
    
        public virtual System.Guid mission_id { get; set; }
    
        public virtual System.Guid mission_response_id { get; set; }
    
        public virtual Nullable<System.DateTime> completed_utc { get; set; }
    
        public virtual Nullable<System.DateTime> suzy_feedback_utc { get; set; }
    
        /// <summary>
        /// The point counts are independent ints that default to 0, and nothing here derives
        /// unredeemed_points from earned_points.
        /// </summary>
        public virtual int earned_points { get; set; }
    
        public virtual int unredeemed_points { get; set; }
    
        public virtual Talrolio.SDK.Models.SuzyFeedbackQuality suzy_feedback_quality { get; set; }
    
        public virtual int before_upgrade_points { get; set; }
    }
}
