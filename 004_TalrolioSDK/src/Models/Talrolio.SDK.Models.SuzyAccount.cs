// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Represents one SuzyAccount linking an account and a user id, with a status, three optional
    /// timestamps, a key pair, a status reason, a display name, and profile data kept both as a
    /// JSON string and as a SuzyProfileData object.
    /// </summary>
    public class SuzyAccount : SDKModel
    {
        public SuzyAccount()
        {
        }
    
        public virtual System.Guid suzy_account_id { get; set; }
    
        public virtual System.Guid account_id { get; set; }
    
        public virtual System.Guid user_id { get; set; }
    
        public virtual Talrolio.SDK.Models.SuzyAccountStatus suzy_account_status { get; set; }
    
        public virtual Nullable<System.DateTime> accept_terms_utc { get; set; }
    
        public virtual Nullable<System.DateTime> last_sync_utc { get; set; }
    
        public virtual Nullable<System.DateTime> profile_confirmed_utc { get; set; }
    
        public virtual string api_key { get; set; }
    
        public virtual string api_secret { get; set; }
    
        public virtual string status_reason { get; set; }
    
        public virtual string profile_data_json { get; set; }
    
        /// <summary>
        /// This object sits beside profile_data_json with no conversion between them in this class,
        /// so either one can be set while the other stays null.
        /// </summary>
        public Talrolio.SDK.Models.SuzyProfileData profile_data { get; set; }
    
        public String display_name { get; set; }
    }
}
