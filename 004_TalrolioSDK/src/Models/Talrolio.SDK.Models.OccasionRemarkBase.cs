// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Abstract base for occasion remarks; the author is AccountAuthor, while the reply bases use
    /// AccountSimple.
    /// </summary>
    public abstract class OccasionRemarkBase : SDKModel
    {
        public Talrolio.SDK.Models.AccountAuthor account { get; set; }
    
        public List<Talrolio.SDK.Models.MarkdownSection> sections { get; set; }
    
        /// <summary>
        /// Replies come wrapped in ListResult rather than a plain list.
        /// </summary>
        public Talrolio.SDK.ListResult<Talrolio.SDK.Models.OccasionRemarkReply> replies { get; set; }
    
        public string ui_token { get; set; }
    
        /// <summary>
        /// Array kept next to the mentions strings on derived types; nothing shown keeps them in
        /// step.
        /// </summary>
        public string[] mention_list { get; set; }
    
        protected OccasionRemarkBase()
        {
        }
    }
}
