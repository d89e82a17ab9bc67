// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Describes one grant attached to a promotion: its grant type, a description, three optional
    /// Guid parameters and three optional int options, each with a name string, plus two
    /// miscellaneous strings and the faction id.
    /// </summary>
    public class PromotionGrant : SDKModel
    {
        public PromotionGrant()
        {
        }
    
        public virtual System.Guid promotion_grant_id { get; set; }
    
        public virtual System.Guid promotion_id { get; set; }
    
        public virtual Talrolio.SDK.Models.PromotionGrantType grant_type { get; set; }
    
        public virtual string description { get; set; }
    
        /// <summary>
        /// The parameters are nullable, so an unused slot holds null, and this class does not
        /// decide which slots a given grant type reads.
        /// </summary>
        public virtual Nullable<System.Guid> parameter1 { get; set; }
    
        public virtual Nullable<System.Guid> parameter2 { get; set; }
    
        public virtual Nullable<System.Guid> parameter3 { get; set; }
    
        public virtual string parameter1_name { get; set; }
    
        public virtual string parameter2_name { get; set; }
    
        public virtual string parameter3_name { get; set; }
    
        /// <summary>
        /// The options are nullable ints, so an unset option is null rather than 0.
        /// </summary>
        public virtual Nullable<int> option1 { get; set; }
    
        public virtual Nullable<int> option2 { get; set; }
    
        public virtual Nullable<int> option3 { get; set; }
    
        public virtual string option1_name { get; set; }
    
        public virtual string option2_name { get; set; }
    
        public virtual string option3_name { get; set; }
    
        public virtual string misc_1 { get; set; }
    
        public virtual string misc_2 { get; set; }
    
        /// <summary>
        /// This is the only member that is not virtual.
        /// </summary>
        public System.Guid faction_id { get; set; }
    }
}
