// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Abstract base for program remarks; the author is AccountAuthor.
    /// </summary>
    public abstract class ProgramRemarkBase : SDKModel
    {
        public Talrolio.SDK.Models.AccountAuthor account { get; set; }
    
        /// <summary>
        /// Replies come wrapped in ListResult, while reply_total on the derived type counts them
        /// apart.
        /// </summary>
        public Talrolio.SDK.ListResult<Talrolio.SDK.Models.ProgramRemarkReply> replies { get; set; }
    
        public List<Talrolio.SDK.Models.MarkdownSection> sections { get; set; }
    
        public string ui_token { get; set; }
    
        public string[] mention_list { get; set; }
    
        protected ProgramRemarkBase()
        {
        }
    }
}
