// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Abstract base for comment replies, with the author as AccountSimple.
    /// </summary>
    public abstract class CommentReplyBase : SDKModel
    {
        public Talrolio.SDK.Models.AccountSimple account { get; set; }
    
        public List<Talrolio.SDK.Models.MarkdownSection> sections { get; set; }
    
        /// <summary>
        /// Token for the client only; the constructor sets nothing.
        /// </summary>
        public string ui_token { get; set; }
    
        public string[] mention_list { get; set; }
    
        protected CommentReplyBase()
        {
        }
    }
}
