/*
 * A settable SDK model for one list row: a ui_token, optional text, and an optional program,
 * assignment or discussion.
 */
using Newtonsoft.Json;
using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native
{
    public class ProgramItem : SDKModel
    {
        public ProgramItem() : base()
        {
        }

        public string ui_token { get; set; }

        public string text { get; set; }

        public Program program { get; set; }

        public Assignment assignment { get; set; }

        public ProgramDiscussion discussion { get; set; }
    }
}
