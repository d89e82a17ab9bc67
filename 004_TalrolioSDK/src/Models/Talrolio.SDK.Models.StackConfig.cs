// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Plain text-and-icon holder with no SDKModel base; its names are PascalCase, unlike the
    /// others.
    /// </summary>
    public class StackConfig
    {
        public string Text { get; set; }
    
        public string Icon { get; set; }
    
        public string IconClass { get; set; }
    }
}
