using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
   /// <summary>
   /// Wraps the "bulletincategorys" resource. That spelling is the path the client sends and must
   /// be kept as written.
   /// </summary>
   public class BulletinCategoryEndpoint:EndpointBase
   {
      /// <summary>
      /// Sdk is set by EndpointBase from this argument.
      /// </summary>
      public BulletinCategoryEndpoint(TalrolioSDK api)
         : base(api) { }

      /// <summary>
      /// Assistance function to get a bulletin category. Use any other result you got from bulletin category functions.
      /// </summary>
      /// <param name="bulletin_category_id">Bulletin category identifier.</param>
      /// <returns>An item with an bulletin category profile only if one is found.</returns>
      public Task<ItemResult<BulletinCategory>> GetBulletinCategoryAsync(Guid bulletin_category_id)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // The path must use the same "bulletincategorys" spelling as every other method in this
         // class.
         request.Resource = "bulletincategorys/{bulletin_category_id}";

         request.AddUrlSegment("bulletin_category_id", bulletin_category_id.ToString());
         return Sdk.ExecuteAsync<ItemResult<BulletinCategory>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of bulletin categorys. Use any other result you got from bulletin category functions.
      /// </summary>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <param name="keyword">(Optional) A keyword to search in available bulletin category names.</param>
      /// <param name="faction_id">(Optional) The faction that each bulletin category must belong to.</param>
      /// <returns>A list of bulletin categorys that meet search requirements.</returns>
      public Task<ListResult<BulletinCategory>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // Unlike the by-faction call, the faction is an optional query value here, not a path
         // segment.
         request.Resource = "bulletincategorys";

         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         request.AddParameter("keyword", keyword);
         // faction_id is nullable and is added even when it is null. How a null value appears in
         // the query is left to RestSharp.
         request.AddParameter("faction_id", faction_id);
         return Sdk.ExecuteAsync<ListResult<BulletinCategory>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of bulletin categorys. Use any other result you got from bulletin category functions.
      /// </summary>
      /// <param name="faction_id">Faction identifier.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <param name="keyword">(Optional) A keyword to search in available bulletin category names.</param>
      /// <returns>A list of bulletin categorys that belongs to a faction.</returns>
      public Task<ListResult<BulletinCategory>> GetBulletinCategoryByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // A faction is required here, and the keyword is the last optional argument.
         request.Resource = "bulletincategorys/by_faction/{faction_id}";

         request.AddUrlSegment("faction_id", faction_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         // keyword is always sent, even when it is empty. Whether an empty keyword means no filter
         // is up to the server.
         request.AddParameter("keyword", keyword);
         return Sdk.ExecuteAsync<ListResult<BulletinCategory>>(request);
      }


      /// <summary>
      /// Assistance function to create a bulletin category entity.
      /// </summary>
      /// <param name="bulletincategory">Bulletin category object to create.</param>
      /// <returns>An item with the created bulletin category profile.</returns>
      public Task<ItemResult<BulletinCategory>> CreateBulletinCategoryAsync(BulletinCategory bulletincategory)
      {
         var request = new RestRequestEx(RestSharp.Method.POST);
         // The create call posts to the same root path as Find. Only the verb tells them apart.
         request.Resource = "bulletincategorys";

         request.AddJsonBody(bulletincategory);
         return Sdk.ExecuteAsync<ItemResult<BulletinCategory>>(request);
      }

      /// <summary>
      /// Assistance function to update a bulletin category entity. 
      /// </summary>
      /// <param name="bulletin_category_id">Identifier of the bulletin category entity.</param>
      /// <param name="bulletincategory">Bulletin category object to update.</param>
      /// <returns>An item with the updated bulletin category profile.</returns>
      public Task<ItemResult<BulletinCategory>> UpdateBulletinCategoryAsync(Guid bulletin_category_id, BulletinCategory bulletincategory)
      {
         var request = new RestRequestEx(RestSharp.Method.PUT);
         // The id in the path selects the category to update, whatever id the body carries.
         request.Resource = "bulletincategorys/{bulletin_category_id}";

         request.AddUrlSegment("bulletin_category_id", bulletin_category_id.ToString());
         request.AddJsonBody(bulletincategory);
         return Sdk.ExecuteAsync<ItemResult<BulletinCategory>>(request);
      }

      /// <summary>
      /// Assistance function to update a bulletin category's priority entity.
      /// </summary>
      /// <param name="bulletin_category_id">Identifier of the bulletin category entity.</param>
      /// <param name="priority">The new priority to set.</param>
      /// <returns>An ActionResult with true if succeeded.</returns>
      public Task<ActionResult> UpdateBulletinCategoryPriorityAsync(Guid bulletin_category_id, Int32 priority)
      {
         // Priority is changed with a POST that has no body. Both values travel in the path.
         var request = new RestRequestEx(RestSharp.Method.POST);
         // The priority is part of the path, not the query, so every priority value produces its
         // own URL.
         request.Resource = "bulletincategorys/{bulletin_category_id}/update_priority/{priority}";

         request.AddUrlSegment("bulletin_category_id", bulletin_category_id.ToString());
         // Int32.ToString() writes negative values with a leading sign, for example "-3". The
         // value is sent without any range check.
         request.AddUrlSegment("priority", priority.ToString());
         return Sdk.ExecuteAsync<ActionResult>(request);
      }

      /// <summary>
      /// Assistance function to delete a bulletin category entity. 
      /// </summary>
      /// <param name="bulletin_category_id">Identifier of the bulletin category entity.</param>
      /// <returns>An ActionResult with true if succeeded.</returns>
      public Task<ActionResult> DeleteBulletinCategoryAsync(Guid bulletin_category_id)
      {
         var request = new RestRequestEx(RestSharp.Method.DELETE);
         // Deleting uses the item path with the DELETE verb.
         request.Resource = "bulletincategorys/{bulletin_category_id}";

         request.AddUrlSegment("bulletin_category_id", bulletin_category_id.ToString());
         return Sdk.ExecuteAsync<ActionResult>(request);
      }
   }
}
