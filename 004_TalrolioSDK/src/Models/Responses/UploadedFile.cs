/*
 * Describes an uploaded file by id, URL, name and integer size.
 */
namespace Talrolio.SDK.Models.Responses
{
    public class UploadedFile
    {
        public string id { get; set; }
        public string url { get; set; }
        public string name { get; set; }
        public int size { get; set; }
    }
}
