// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// One block of bulletin content; like OccasionSection, but with an extra string.
    /// </summary>
    public class BulletinSection : SDKModel
    {
        public Talrolio.SDK.Models.BulletinSectionKind kind { get; set; }
    
        public string text { get; set; }
    
        /// <summary>
        /// Free text whose use depends on kind.
        /// </summary>
        public string extra { get; set; }
    
        public string target { get; set; }
    
        public Talrolio.SDK.Models.FactionAsset asset { get; set; }
    
        public int height { get; set; }
    
        public int indent { get; set; }
    
        public List<Talrolio.SDK.Models.MarkdownSection> sections { get; set; }
    
        public bool is_markdown { get; set; }
    
        /// <summary>
        /// Raw payload string, not parsed here.
        /// </summary>
        public string payload { get; set; }
    }
}
