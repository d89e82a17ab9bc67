/*
 * Holds an id, a URL, a signed URL and a MIME type for a file.
 */
namespace Talrolio.SDK.Models.Responses
{
    public class PreSignedUrl
    {
        public string id { get; set; }
        public string url { get; set; }
        public string signed_url { get; set; }
        public string mime_type { get; set; }
    }
}
