// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Not abstract, unlike most bases here, so it can be created on its own.
    /// </summary>
    public class OccasionSectionBase : SDKModel
    {
        /// <summary>
        /// Flag for the client only; nothing shown stores it.
        /// </summary>
        public bool ui_action { get; set; }
    }
}
