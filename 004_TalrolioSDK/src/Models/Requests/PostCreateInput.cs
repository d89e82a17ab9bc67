/*
 * Extends Post with an uploaded file for creating a post.
 */
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Models.Requests
{
    public class PostCreateInput : Post
    {
        public UploadedFile uploaded_file { get; set; }
    }
}
