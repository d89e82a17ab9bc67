#pragma warning disable CS0108, CS1573, CS1591

using System.Linq;
using System.Net.Http;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;
using CancellationToken = System.Threading.CancellationToken;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Returns parsed markdown sections for a given markdown input
    /// </summary>
    // Generated from: MarkdownParser.cs
    public class MarkdownSection : SDKModel, ITranslatedSection
    {
        /// <summary>
        /// UI: Set to true when a section's media has completed download, or when the section contains no media.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public bool ui_media_complete { get; set; }
    
        /// <summary>
        /// Native: For iOS and Android clients, this can be used to store the loaded image
        /// when the section is media.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public object native_data { get; set; }
    
        /// <summary>
        /// Native: For iOS and Android clients, this can be used to path the local media.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string native_path { get; set; }
    
    
        /// <summary>
        /// A private field behind Get/Set methods rather than a property, so Newtonsoft does not
        /// serialize it by default. A deserialized section therefore starts with an empty string.
        /// </summary>
        private string _html = string.Empty;
    
        /// <summary>
        /// The parameterless constructor is the one Newtonsoft uses by default, and it leaves _html
        /// empty.
        /// </summary>
        public MarkdownSection() { }
        /// <summary>
        /// html is stored as given, so a null argument makes GetHtml return null despite the empty
        /// default.
        /// </summary>
        public MarkdownSection(string html)
        {
            this._html = html;
        }
    
        /// <summary>
        /// Determines how this part is to be rendered.
        /// </summary>
        public MarkdownSectionKind kind { get; set; }
    
        /// <summary>
        /// Stripped down version of the (probably formatted) string, with format hints/components stripped out.
        /// </summary>
        public string text { get; set; }
    
        /// <summary>
        /// Extra data found with the section (link, call to actions).
        /// </summary>
        public string extra { get; set; }
    
        /// <summary>
        /// Heading level, when component is a heading.
        /// </summary>
        public int level { get; set; }
    
        /// <summary>
        /// The asset involved in the text region, and definitions.
        /// </summary>
        public FactionAsset asset { get; set; }
    
        /// <summary>
        /// Parts of the string that can be visually distinguished, in offset/length pairs.
        /// </summary>
        public TextAnnotation[] annotations { get; set; }
    
        /// <summary>
        /// Finalized version of the (probably formatted) string, with format hints/components inline. This
        /// object supports inline media.
        /// </summary>
        public AnnotatedTextItem[] items { get; set; }
    
        public string GetHtml()
        {
            return _html;
        }
    
        /// <summary>
        /// No checking or copying; the next GetHtml returns exactly this value.
        /// </summary>
        public void SetHtml(string value)
        {
            _html = value;
        }
    }    
}
