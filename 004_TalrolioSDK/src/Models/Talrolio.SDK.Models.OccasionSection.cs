// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// One block of occasion content; kind picks which of the other fields apply.
    /// </summary>
    public class OccasionSection : OccasionSectionBase
    {
        public Talrolio.SDK.Models.OccasionSectionKind kind { get; set; }
    
        public string text { get; set; }
    
        public string target { get; set; }
    
        public Talrolio.SDK.Models.FactionAsset asset { get; set; }
    
        public int height { get; set; }
    
        public int indent { get; set; }
    
        /// <summary>
        /// Nested sections inside this one; may be null.
        /// </summary>
        public List<Talrolio.SDK.Models.MarkdownSection> sections { get; set; }
    
        /// <summary>
        /// Says whether text should be read as markdown.
        /// </summary>
        public bool is_markdown { get; set; }
    
        public string payload { get; set; }
    }
}
