// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Generated record of one survey action response.
    /// </summary>
    public class SuzyActionResponse : SDKModel
    {
        public SuzyActionResponse()
        {
        }
    
        public virtual System.Guid suzy_action_response_id { get; set; }
    
        public virtual System.Guid suzy_account_faction_id { get; set; }
    
        public virtual System.Guid mission_id { get; set; }
    
        public virtual System.Guid action_id { get; set; }
    
        public virtual System.Guid action_response_id { get; set; }
    
        public virtual Nullable<System.DateTime> suzy_feedback_utc { get; set; }
    
        /// <summary>
        /// Not nullable; suzy_feedback_utc is nullable and is kept apart from it.
        /// </summary>
        public virtual Talrolio.SDK.Models.SuzyFeedbackIntent suzy_feedback_intent { get; set; }
    }
}
