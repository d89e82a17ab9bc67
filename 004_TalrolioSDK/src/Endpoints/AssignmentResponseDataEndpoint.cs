using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
   /// <summary>
   /// Wraps the "assignmentresponsedatas" resource. Every method builds a fresh request and returns
   /// the task from Sdk.ExecuteAsync without awaiting it, so any failure surfaces to the caller
   /// when the task is awaited.
   /// </summary>
   public class AssignmentResponseDataEndpoint:EndpointBase
   {
      /// <summary>
      /// The TalrolioSDK instance is handed to EndpointBase, which exposes it as Sdk. Every call below
      /// goes through it.
      /// </summary>
      public AssignmentResponseDataEndpoint(TalrolioSDK api)
         : base(api) { }

      /// <summary>
      /// Assistance function to get an asset assignment response data. Use any other result you got from assignment response data functions.
      /// </summary>
      /// <param name="assignment_data_id">Assignment response data identifier.</param>
      /// <returns>An item with an asset assignment response data profile only if one is found.</returns>
      public Task<ItemResult<AssignmentResponseData>> GetAssignmentResponseDataAsync(Guid assignment_data_id)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // The "{assignment_data_id}" token must match the name given to AddUrlSegment exactly. If
         // the token is renamed in only one place, it stays unreplaced in the path.
         request.Resource = "assignmentresponsedatas/{assignment_data_id}";

         // Guid.ToString() uses the hyphenated 36-character form, so an empty Guid is still sent
         // as a well-formed id of all zeros.
         request.AddUrlSegment("assignment_data_id", assignment_data_id.ToString());
         return Sdk.ExecuteAsync<ItemResult<AssignmentResponseData>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of assignment response datas. Use any other result you got from
      /// assignment response data functions.
      /// </summary>
      /// <param name="assignment_response_id">Assignment response identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset, assignment response or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of assignment response datas that belongs to an assignment response.</returns>
      public Task<ListResult<AssignmentResponseData>> GetAssignmentResponseDataByAssignmentResponseAsync(Guid assignment_response_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // The id goes in the path, and the paging and ordering values go in the query string
         // because the request is a GET.
         request.Resource = "assignmentresponsedatas/by_assignmentresponse/{assignment_response_id}";

         request.AddUrlSegment("assignment_response_id", assignment_response_id.ToString());
         // With skip and take, page n (counting from zero) is skip = n * take. For example, the
         // third page at the default take of 10 is skip = 20.
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         // order_by is always sent, even when it is empty. What an empty value means is left to
         // the server.
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<AssignmentResponseData>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of assignment response datas. Use any other result you got from
      /// assignment response data functions.
      /// </summary>
      /// <param name="step_id">Step identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset, assignment response or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of responses that belongs to a step.</returns>
      public Task<ListResult<AssignmentResponseData>> GetAssignmentResponseDataByStepAsync(Guid step_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // This has the same query parameters as the by-assignment-response call. Only the path
         // segment and its token name differ.
         request.Resource = "assignmentresponsedatas/by_step/{step_id}";

         request.AddUrlSegment("step_id", step_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<AssignmentResponseData>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of assignment response datas. Use any other result you got from
      /// assignment response data functions.
      /// </summary>
      /// <param name="step_meta_id">Step meta identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset, assignment response or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of responses that belongs to a step meta.</returns>
      public Task<ListResult<AssignmentResponseData>> GetAssignmentResponseDataByStepMetaAsync(Guid step_meta_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // The path segment is "by_stepmeta" with no underscore inside, while the token and
         // argument are "step_meta_id".
         request.Resource = "assignmentresponsedatas/by_stepmeta/{step_meta_id}";

         request.AddUrlSegment("step_meta_id", step_meta_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<AssignmentResponseData>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of assignment response datas. Use any other result you got from
      /// assignment response data functions.
      /// </summary>
      /// <param name="asset_id">Asset identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset, assignment response or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of assignment response datas that belongs to an asset.</returns>
      public Task<ListResult<AssignmentResponseData>> GetAssignmentResponseDataByAssetAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // This follows the same paging rule as the other list calls: skip = page * take, with
         // take 10 by default.
         request.Resource = "assignmentresponsedatas/by_asset/{asset_id}";

         request.AddUrlSegment("asset_id", asset_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<AssignmentResponseData>>(request);
      }


      /// <summary>
      /// Assistance function to create an asset assignment response data entity.
      /// </summary>
      /// <param name="assignmentresponsedata">Asset assignment response data object to create.</param>
      /// <returns>An item with the created asset assignment response data profile.</returns>
      public Task<ItemResult<AssignmentResponseData>> CreateAssignmentResponseDataAsync(AssignmentResponseData assignmentresponsedata)
      {
         var request = new RestRequestEx(RestSharp.Method.POST);
         // POST to the collection root has no id in the path, so the server decides the new
         // entity's identity from the body alone.
         request.Resource = "assignmentresponsedatas";

         // The whole object is serialized as the JSON body. Null properties are sent or left out
         // according to the serializer's settings, not according to this method.
         request.AddJsonBody(assignmentresponsedata);
         return Sdk.ExecuteAsync<ItemResult<AssignmentResponseData>>(request);
      }

      /// <summary>
      /// Assistance function to update an asset assignment response data entity. 
      /// </summary>
      /// <param name="assignment_data_id">Identifier of the asset assignment response data entity.</param>
      /// <param name="assignmentresponsedata">Asset assignment response data object to update.</param>
      /// <returns>An item with the updated asset assignment response data profile.</returns>
      public Task<ItemResult<AssignmentResponseData>> UpdateAssignmentResponseDataAsync(Guid assignment_data_id, AssignmentResponseData assignmentresponsedata)
      {
         var request = new RestRequestEx(RestSharp.Method.PUT);
         // The id comes from the path, not from the body. If the two disagree, which one wins is
         // up to the server.
         request.Resource = "assignmentresponsedatas/{assignment_data_id}";

         request.AddUrlSegment("assignment_data_id", assignment_data_id.ToString());
         request.AddJsonBody(assignmentresponsedata);
         return Sdk.ExecuteAsync<ItemResult<AssignmentResponseData>>(request);
      }

      /// <summary>
      /// Assistance function to delete an asset assignment response data entity. 
      /// </summary>
      /// <param name="assignment_data_id">Identifier of the asset assignment response data entity.</param>
      /// <returns>An ActionResult with true if succeeded.</returns>
      public Task<ActionResult> DeleteAssignmentResponseDataAsync(Guid assignment_data_id)
      {
         var request = new RestRequestEx(RestSharp.Method.DELETE);
         // DELETE uses the same path as GET and PUT. Only the verb differs.
         request.Resource = "assignmentresponsedatas/{assignment_data_id}";

         request.AddUrlSegment("assignment_data_id", assignment_data_id.ToString());
         return Sdk.ExecuteAsync<ActionResult>(request);
      }
   }
}
