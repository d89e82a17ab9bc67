/*
 * Wraps the posts API paths: fetch a post for editing, create text, photo or video posts, and
 * update post content, post bodies and comment bodies. Each method builds one GET or POST, fills
 * any id placeholder, attaches the model as JSON, and returns an ItemResult through
 * Sdk.ExecuteAsync. The three create methods share the PostCreateInput type and differ only in
 * their path.
 */
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models;
using System.Threading.Tasks;
using RestSharp;
using System;
using System.Net.Http.Headers;

namespace Talrolio.SDK.Endpoints
{
    public class PostsEndpoint : EndpointBase
    {
        public PostsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        
        /// <summary>
        /// A GET with no query parameters; the post id in the path is the only input.
        /// </summary>
        public Task<ItemResult<Post>> GetForEditAsync(
            Guid post_id) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "posts/for_edit/{post_id}"
            };
            request.AddUrlSegment("post_id", post_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<Post>>(request); 
        }
        
        public Task<ItemResult<Post>> CreateTextPostAsync(
            PostCreateInput post) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "posts/text"
            };
            request.AddJsonBody(post);

            return this.Sdk.ExecuteAsync<ItemResult<Post>>(request); 
        }
        
        /// <summary>
        /// Identical to CreateTextPostAsync apart from the posts/photo path.
        /// </summary>
        public Task<ItemResult<Post>> CreatePhotoPostAsync(
            PostCreateInput post) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "posts/photo"
            };
            request.AddJsonBody(post);

            return this.Sdk.ExecuteAsync<ItemResult<Post>>(request); 
        }
        
        public Task<ItemResult<Post>> CreateVideoPostAsync(
            PostCreateInput post) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "posts/video"
            };
            request.AddJsonBody(post);

            return this.Sdk.ExecuteAsync<ItemResult<Post>>(request); 
        }
        
        /// <summary>
        /// Takes a PostCreateInput, while UpdatePostBodyAsync takes a full Post. Both methods put
        /// the id in the path as well as sending a body, so the id travels separately from the
        /// object.
        /// </summary>
        public Task<ItemResult<Post>> UpdatePostContentAsync(
            Guid post_id,
            PostCreateInput post) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "posts/{post_id}/update_content"
            };
            request.AddUrlSegment("post_id", post_id.ToString());
            request.AddJsonBody(post);

            return this.Sdk.ExecuteAsync<ItemResult<Post>>(request); 
        }
        
        public Task<ItemResult<Post>> UpdatePostBodyAsync(
            Guid post_id,
            Post post) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "posts/{post_id}/update_body"
            };
            request.AddUrlSegment("post_id", post_id.ToString());
            request.AddJsonBody(post);

            return this.Sdk.ExecuteAsync<ItemResult<Post>>(request); 
        }
        
        /// <summary>
        /// Belongs to this class but targets comments/{comment_id}/update_body, and the reply is
        /// read as ItemResult&lt;Comment&gt;.
        /// </summary>
        public Task<ItemResult<Comment>> UpdateCommentTextAsync(
            Guid comment_id,
            Comment comment) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "comments/{comment_id}/update_body"
            };
            request.AddUrlSegment("comment_id", comment_id.ToString());
            request.AddJsonBody(comment);

            return this.Sdk.ExecuteAsync<ItemResult<Comment>>(request); 
        }
    }
}
