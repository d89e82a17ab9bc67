using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
   /// <summary>
   /// Wraps the "bulletincategorytranslations" resource. A translation can be listed by faction, by
   /// bulletin category or by language.
   /// </summary>
   public class BulletinCategoryTranslationEndpoint:EndpointBase
   {
      /// <summary>
      /// Sdk is set by EndpointBase from this argument.
      /// </summary>
      public BulletinCategoryTranslationEndpoint(TalrolioSDK api)
         : base(api) { }

      /// <summary>
      /// Assistance function to get a bulletin category translation. Use any other result you got from bulletin category translation functions.
      /// </summary>
      /// <param name="bulletin_category_translation_id">Bulletin category translation identifier.</param>
      /// <returns>An item with an bulletin category translation profile only if one is found.</returns>
      public Task<ItemResult<BulletinCategoryTranslation>> GetBulletinCategoryTranslationAsync(Guid bulletin_category_translation_id)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // The token name is long, and it must be spelled the same way in AddUrlSegment below.
         request.Resource = "bulletincategorytranslations/{bulletin_category_translation_id}";

         // An empty Guid is still sent as a valid-looking all-zero id. No check is made on this
         // side.
         request.AddUrlSegment("bulletin_category_translation_id", bulletin_category_translation_id.ToString());
         return Sdk.ExecuteAsync<ItemResult<BulletinCategoryTranslation>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of bulletin category translations. Use any other result you got from
      /// bulletin category translation functions.
      /// </summary>
      /// <param name="faction_id">Faction identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of bulletin category translations that belongs to a faction.</returns>
      public Task<ListResult<BulletinCategoryTranslation>> GetBulletinCategoryTranslationByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // Unlike the category endpoint, there is no keyword filter and no Find here. Faction is
         // required in the path.
         request.Resource = "bulletincategorytranslations/by_faction/{faction_id}";

         // This uses the same paging rule as the other list calls: skip = page * take, so the
         // second page at take 10 is skip 10.
         request.AddUrlSegment("faction_id", faction_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<BulletinCategoryTranslation>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of bulletin category translations. Use any other result you got from
      /// bulletin category translation functions.
      /// </summary>
      /// <param name="bulletin_category_id">Bulletin category identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of bulletin category translations that belongs to a bulletin category.</returns>
      public Task<ListResult<BulletinCategoryTranslation>> GetBulletinCategoryTranslationByBulletinCategoryAsync(Guid bulletin_category_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // The segment is "by_bulletincategory" without an underscore inside, while the token is
         // "bulletin_category_id".
         request.Resource = "bulletincategorytranslations/by_bulletincategory/{bulletin_category_id}";

         // The category id is the category's own id, not a translation id.
         request.AddUrlSegment("bulletin_category_id", bulletin_category_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<BulletinCategoryTranslation>>(request);
      }

      /// <summary>
      /// Assistance function to get a list of bulletin category translations. Use any other result you got from
      /// bulletin category translation functions.
      /// </summary>
      /// <param name="language_id">Language identifier. This is required for the context.</param>
      /// <param name="skip">(Optional) for pagination, how many records to skip.</param>
      /// <param name="take">(Optional) for pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) a plugin, asset or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending.</param>
      /// <returns>A list of bulletin category translations that belongs to a language.</returns>
      public Task<ListResult<BulletinCategoryTranslation>> GetBulletinCategoryTranslationByLanguageAsync(Guid language_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // Language is identified by a Guid here, not by a language code.
         request.Resource = "bulletincategorytranslations/by_language/{language_id}";

         request.AddUrlSegment("language_id", language_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         // descending is sent as a bool in the query string, whatever order_by holds.
         request.AddParameter("descending", descending);
         return Sdk.ExecuteAsync<ListResult<BulletinCategoryTranslation>>(request);
      }


      /// <summary>
      /// Assistance function to create a bulletin category translation entity.
      /// </summary>
      /// <param name="bulletincategorytranslation">Bulletin category translation object to create.</param>
      /// <returns>An item with the created bulletin category translation profile.</returns>
      public Task<ItemResult<BulletinCategoryTranslation>> CreateBulletinCategoryTranslationAsync(BulletinCategoryTranslation bulletincategorytranslation)
      {
         var request = new RestRequestEx(RestSharp.Method.POST);
         // POST to the collection root. The translation's links to its category and language
         // travel only in the body.
         request.Resource = "bulletincategorytranslations";

         request.AddJsonBody(bulletincategorytranslation);
         return Sdk.ExecuteAsync<ItemResult<BulletinCategoryTranslation>>(request);
      }

      /// <summary>
      /// Assistance function to update a bulletin category translation entity. 
      /// </summary>
      /// <param name="bulletin_category_translation_id">Identifier of the bulletin category translation entity.</param>
      /// <param name="bulletincategorytranslation">Bulletin category translation object to update.</param>
      /// <returns>An item with the updated bulletin category translation profile.</returns>
      public Task<ItemResult<BulletinCategoryTranslation>> UpdateBulletinCategoryTranslationAsync(Guid bulletin_category_translation_id, BulletinCategoryTranslation bulletincategorytranslation)
      {
         var request = new RestRequestEx(RestSharp.Method.PUT);
         // The path id selects the translation, whatever id the body carries.
         request.Resource = "bulletincategorytranslations/{bulletin_category_translation_id}";

         request.AddUrlSegment("bulletin_category_translation_id", bulletin_category_translation_id.ToString());
         request.AddJsonBody(bulletincategorytranslation);
         return Sdk.ExecuteAsync<ItemResult<BulletinCategoryTranslation>>(request);
      }

      /// <summary>
      /// Assistance function to delete a bulletin category translation entity. 
      /// </summary>
      /// <param name="bulletin_category_translation_id">Identifier of the bulletin category translation entity.</param>
      /// <returns>An ActionResult with true if succeeded.</returns>
      public Task<ActionResult> DeleteBulletinCategoryTranslationAsync(Guid bulletin_category_translation_id)
      {
         var request = new RestRequestEx(RestSharp.Method.DELETE);
         // Deleting uses the item path with the DELETE verb.
         request.Resource = "bulletincategorytranslations/{bulletin_category_translation_id}";

         request.AddUrlSegment("bulletin_category_translation_id", bulletin_category_translation_id.ToString());
         return Sdk.ExecuteAsync<ActionResult>(request);
      }
   }
}
