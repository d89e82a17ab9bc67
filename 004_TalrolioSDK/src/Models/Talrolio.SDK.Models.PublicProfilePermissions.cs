// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Plain holder with no SDKModel base.
    /// </summary>
    public class PublicProfilePermissions
    {
        public bool conversation { get; set; }
    
        /// <summary>
        /// May be null when no members are sent.
        /// </summary>
        public List<Talrolio.SDK.Models.AccountSimple> members { get; set; }
    }
}
