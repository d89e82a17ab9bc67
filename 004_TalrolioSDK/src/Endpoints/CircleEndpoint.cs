using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
   /// <summary>
   /// Wraps the "circles" resource with the same shape as the bulletin category endpoint, minus the
   /// priority call.
   /// </summary>
   public class CircleEndpoint:EndpointBase
   {
      /// <summary>
      /// Sdk is set by EndpointBase from this argument.
      /// </summary>
      public CircleEndpoint(TalrolioSDK api)
         : base(api) { }

      /// <summary>
      /// Assistance function to get a circle. Use any other result you got from circle functions.
      /// </summary>
      /// <param name="circle_id">Circle identifier.</param>
      /// <returns>An item with an circle profile only if one is found.</returns>
      public Task<ItemResult<Circle>> GetCircleAsync(Guid circle_id)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // The token name must match the AddUrlSegment name exactly, or it stays unreplaced.
         request.Resource = "circles/{circle_id}";

         request.AddUrlSegment("circle_id", circle_id.ToString());
         return Sdk.ExecuteAsync<ItemResult<Circle>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of circles. Use any other result you got from circle functions.
      /// </summary>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <param name="keyword">(Optional) A keyword to search in available circle names.</param>
      /// <param name="faction_id">(Optional) The faction that each circle must belong to.</param>
      /// <returns>A list of circles that meet search requirements.</returns>
      public Task<ListResult<Circle>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         request.Resource = "circles";

         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         request.AddParameter("keyword", keyword);
         // faction_id is added even when it is null. Whether a missing faction widens the search
         // is up to the server.
         request.AddParameter("faction_id", faction_id);
         return Sdk.ExecuteAsync<ListResult<Circle>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of circles. Use any other result you got from circle functions.
      /// </summary>
      /// <param name="faction_id">Faction identifier.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <param name="keyword">(Optional) A keyword to search in available circle names.</param>
      /// <returns>A list of circles that belongs to a faction.</returns>
      public Task<ListResult<Circle>> GetCircleByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // Here the faction is required and goes in the path, not the query.
         request.Resource = "circles/by_faction/{faction_id}";

         request.AddUrlSegment("faction_id", faction_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         // keyword is sent even when it is empty.
         request.AddParameter("keyword", keyword);
         return Sdk.ExecuteAsync<ListResult<Circle>>(request);
      }


      /// <summary>
      /// Assistance function to create a circle entity.
      /// </summary>
      /// <param name="circle">Circle object to create.</param>
      /// <returns>An item with the created circle profile.</returns>
      public Task<ItemResult<Circle>> CreateCircleAsync(Circle circle)
      {
         var request = new RestRequestEx(RestSharp.Method.POST);
         // POST to the root path. Only the verb separates this call from Find.
         request.Resource = "circles";

         request.AddJsonBody(circle);
         return Sdk.ExecuteAsync<ItemResult<Circle>>(request);
      }

      /// <summary>
      /// Assistance function to update a circle entity. 
      /// </summary>
      /// <param name="circle_id">Identifier of the circle entity.</param>
      /// <param name="circle">Circle object to update.</param>
      /// <returns>An item with the updated circle profile.</returns>
      public Task<ItemResult<Circle>> UpdateCircleAsync(Guid circle_id, Circle circle)
      {
         var request = new RestRequestEx(RestSharp.Method.PUT);
         // The path id selects the circle, whatever id the body carries.
         request.Resource = "circles/{circle_id}";

         request.AddUrlSegment("circle_id", circle_id.ToString());
         request.AddJsonBody(circle);
         return Sdk.ExecuteAsync<ItemResult<Circle>>(request);
      }

      /// <summary>
      /// Assistance function to delete a circle entity. 
      /// </summary>
      /// <param name="circle_id">Identifier of the circle entity.</param>
      /// <returns>An ActionResult with true if succeeded.</returns>
      public Task<ActionResult> DeleteCircleAsync(Guid circle_id)
      {
         var request = new RestRequestEx(RestSharp.Method.DELETE);
         // Deleting uses the item path with the DELETE verb.
         request.Resource = "circles/{circle_id}";

         request.AddUrlSegment("circle_id", circle_id.ToString());
         return Sdk.ExecuteAsync<ActionResult>(request);
      }
   }
}
