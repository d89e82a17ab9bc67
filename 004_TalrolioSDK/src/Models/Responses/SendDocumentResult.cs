/*
 * Returns the document's signers along with its sign status.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Responses
{
    public class SendDocumentResult
    {
        public List<DocumentSigner> signers { get; set; }
        public SignStatus status { get; set; }
    }
}
