/*
 * Wraps one Entry with a list of uploaded files to add and a list of entry files to remove; both
 * lists start null.
 */
using System.Collections.Generic;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Models.Requests
{
    public class EntryInput
    {
        public Entry entry { get; set; }
        public List<UploadedFile> files_add { get; set; }
        public List<EntryFile> files_remove { get; set; }
    }
}
