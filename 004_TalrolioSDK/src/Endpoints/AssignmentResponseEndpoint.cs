using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
   /// <summary>
   /// Wraps the "assignmentresponses" resource. Single-item reads here need both the assignment id
   /// and the response id, but update and delete need only the response id.
   /// </summary>
   public class AssignmentResponseEndpoint:EndpointBase
   {
      /// <summary>
      /// Sdk is set by EndpointBase from this argument.
      /// </summary>
      public AssignmentResponseEndpoint(TalrolioSDK api)
         : base(api) { }

      /// <summary>
      /// Assistance function to get an asset assignment response. Use any other result you got from assignment response functions.
      /// </summary>
      /// <param name="assignment_id">Assignment identifier.</param>
      /// <param name="assignment_response_id">Assignment response identifier.</param>
      /// <returns>An item with an asset assignment response profile only if one is found.</returns>
      public Task<ItemResult<AssignmentResponse>> GetAssignmentResponseAsync(Guid assignment_id,Guid assignment_response_id)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // This is the only path here with two tokens. Both must be replaced, or the literal
         // braces stay in the URL.
         request.Resource = "assignmentresponses/{assignment_id}/{assignment_response_id}";

         // URL segments are matched by name, not by position, so the response id can be added
         // before the assignment id even though it comes second in the path.
         request.AddUrlSegment("assignment_response_id", assignment_response_id.ToString());
         request.AddUrlSegment("assignment_id", assignment_id.ToString());
         return Sdk.ExecuteAsync<ItemResult<AssignmentResponse>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of assignment responses. Use any other result you got from
      /// assignment response functions.
      /// </summary>
      /// <param name="assignment_id">Assignment identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset, assignment response or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of assignment responses that belongs to an assignment.</returns>
      public Task<ListResult<AssignmentResponse>> GetAssignmentResponseByAssignmentAsync(Guid assignment_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // skip and take are sent as given. A take of 0 or a negative skip is passed to the server
         // unchanged.
         request.Resource = "assignmentresponses/by_assignment/{assignment_id}";

         request.AddUrlSegment("assignment_id", assignment_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<AssignmentResponse>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of assignment responses. Use any other result you got from
      /// assignment response functions.
      /// </summary>
      /// <param name="account_id">Account identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset, assignment response or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of assignment responses that belongs to an account.</returns>
      public Task<ListResult<AssignmentResponse>> GetAssignmentResponseByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // The account id here is distinct from the principal id used by the by-principal call
         // below.
         request.Resource = "assignmentresponses/by_account/{account_id}";

         request.AddUrlSegment("account_id", account_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<AssignmentResponse>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of assignment responses. Use any other result you got from
      /// assignment response functions.
      /// </summary>
      /// <param name="principal_id">Principal identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset, assignment response or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of assignment responses done by an identity (either account or user).</returns>
      public Task<ListResult<AssignmentResponse>> GetAssignmentResponseByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // Per the doc comment, a principal can be either an account or a user, so this call can
         // return responses that the by-account call does not.
         request.Resource = "assignmentresponses/by_principal/{principal_id}";

         request.AddUrlSegment("principal_id", principal_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<AssignmentResponse>>(request);
      }


      /// <summary>
      /// Assistance function to create an asset assignment response entity.
      /// </summary>
      /// <param name="assignmentresponse">Asset assignment response object to create.</param>
      /// <returns>An item with the created asset assignment response profile.</returns>
      public Task<ItemResult<AssignmentResponse>> CreateAssignmentResponseAsync(AssignmentResponse assignmentresponse)
      {
         var request = new RestRequestEx(RestSharp.Method.POST);
         // POST goes to the collection root. Any id needed for the nested GET path must come from
         // the returned item.
         request.Resource = "assignmentresponses";

         request.AddJsonBody(assignmentresponse);
         return Sdk.ExecuteAsync<ItemResult<AssignmentResponse>>(request);
      }

      /// <summary>
      /// Assistance function to update an asset assignment response entity. 
      /// </summary>
      /// <param name="assignment_response_id">Identifier of the asset assignment response entity.</param>
      /// <param name="assignmentresponse">Asset assignment response object to update.</param>
      /// <returns>An item with the updated asset assignment response profile.</returns>
      public Task<ItemResult<AssignmentResponse>> UpdateAssignmentResponseAsync(Guid assignment_response_id, AssignmentResponse assignmentresponse)
      {
         var request = new RestRequestEx(RestSharp.Method.PUT);
         // This path has a single token, unlike the GET path, so no assignment id is needed to
         // update.
         request.Resource = "assignmentresponses/{assignment_response_id}";

         request.AddUrlSegment("assignment_response_id", assignment_response_id.ToString());
         request.AddJsonBody(assignmentresponse);
         return Sdk.ExecuteAsync<ItemResult<AssignmentResponse>>(request);
      }

      /// <summary>
      /// Assistance function to delete an asset assignment response entity. 
      /// </summary>
      /// <param name="assignment_response_id">Identifier of the asset assignment response entity.</param>
      /// <returns>An ActionResult with true if succeeded.</returns>
      public Task<ActionResult> DeleteAssignmentResponseAsync(Guid assignment_response_id)
      {
         var request = new RestRequestEx(RestSharp.Method.DELETE);
         // Deleting takes only the response id. The assignment id is not part of this path.
         request.Resource = "assignmentresponses/{assignment_response_id}";

         request.AddUrlSegment("assignment_response_id", assignment_response_id.ToString());
         return Sdk.ExecuteAsync<ActionResult>(request);
      }
   }
}
