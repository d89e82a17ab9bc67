// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Tracks one account's response to a program for a principal, together with a designer payload
    /// override string. It inherits has_completed, the program timestamp and a designer override
    /// object from ProgramResponseBase.
    /// </summary>
    public class ProgramResponse : ProgramResponseBase
    {
        public ProgramResponse()
        {
        }
    
        public virtual System.Guid program_response_id { get; set; }
    
        public virtual System.Guid program_id { get; set; }
    
        public virtual System.Guid account_id { get; set; }
    
        public virtual System.Guid principal_id { get; set; }
    
        /// <summary>
        /// The three times are nullable and set independently, so any of them can be null while
        /// another holds a value.
        /// </summary>
        public virtual Nullable<System.DateTime> viewed_utc { get; set; }
    
        public virtual Nullable<System.DateTime> accepted_utc { get; set; }
    
        public virtual Nullable<System.DateTime> completed_utc { get; set; }
    
        public virtual string designer_payload_override { get; set; }
    
        public System.Guid faction_id { get; set; }
    }
}
