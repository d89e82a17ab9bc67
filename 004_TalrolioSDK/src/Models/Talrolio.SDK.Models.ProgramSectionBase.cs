// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Same shape as OccasionSectionBase and likewise not abstract.
    /// </summary>
    public class ProgramSectionBase : SDKModel
    {
        /// <summary>
        /// Flag for the client only.
        /// </summary>
        public bool ui_action { get; set; }
    }
}
