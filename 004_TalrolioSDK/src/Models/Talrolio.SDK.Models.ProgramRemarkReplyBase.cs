// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Abstract base for program remark replies, with the same shape as the other reply bases.
    /// </summary>
    public abstract class ProgramRemarkReplyBase : SDKModel
    {
        public Talrolio.SDK.Models.AccountSimple account { get; set; }
    
        public List<Talrolio.SDK.Models.MarkdownSection> sections { get; set; }
    
        public string ui_token { get; set; }
    
        /// <summary>
        /// May be null; the constructor sets nothing.
        /// </summary>
        public string[] mention_list { get; set; }
    
        protected ProgramRemarkReplyBase()
        {
        }
    }
}
