// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Base that adds completion state and a designer override to ProgramResponse.
    /// </summary>
    public class ProgramResponseBase : SDKModel
    {
        public bool has_completed { get; set; }
    
        /// <summary>
        /// Not nullable, so an unset stamp reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime program_stamp_utc { get; set; }
    
        /// <summary>
        /// Null when there is no override.
        /// </summary>
        public Talrolio.SDK.Models.ProgramDesigner designer_override { get; set; }
    }
}
