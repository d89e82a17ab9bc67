// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Carries one profile value for a group. It holds a field name, raw and display strings, typed
    /// bool, date and number forms, the field type, optional ids and objects for a profile field
    /// and a principal field, and the account.
    /// </summary>
    public class PublicProfileData : SDKModel
    {
        public System.Guid group_id { get; set; }
    
        public String group_name { get; set; }
    
        public String name { get; set; }
    
        public virtual string data_raw { get; set; }
    
        public virtual string data_display { get; set; }
    
        /// <summary>
        /// Each typed form is nullable, so each can be null independently of the raw and display
        /// strings.
        /// </summary>
        public virtual Nullable<bool> data_bool { get; set; }
    
        public virtual Nullable<System.DateTime> data_date { get; set; }
    
        public virtual Nullable<decimal> data_number { get; set; }
    
        public Talrolio.SDK.Models.FieldType field_type { get; set; }
    
        /// <summary>
        /// Both data ids are nullable and set independently, so either, both or neither may be
        /// present.
        /// </summary>
        public Nullable<System.Guid> profile_field_data_id { get; set; }
    
        public Nullable<System.Guid> principal_field_data_id { get; set; }
    
        public Talrolio.SDK.Models.ProfileField profile_field { get; set; }
    
        public Talrolio.SDK.Models.PrincipalField principal_field { get; set; }
    
        public Talrolio.SDK.Models.AccountSimple account { get; set; }
    }
}
