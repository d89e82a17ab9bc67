// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Generated model for an invite sent by email for one principal.
    /// </summary>
    public class PrincipalInvite : SDKModel
    {
        public PrincipalInvite()
        {
        }
    
        public virtual System.Guid principal_invite_id { get; set; }
    
        public virtual System.Guid principal_id { get; set; }
    
        public virtual string email { get; set; }
    
        public virtual System.DateTime stamp_utc { get; set; }
    
        /// <summary>
        /// Non-virtual and not nullable, so an unset faction reads as Guid.Empty.
        /// </summary>
        public System.Guid faction_id { get; set; }
    }
}
