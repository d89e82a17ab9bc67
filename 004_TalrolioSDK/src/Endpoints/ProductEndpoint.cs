/*
 * Sends create, read, list, update, reprioritize and delete calls for products to the REST
 * service. Each method builds its own RestRequestEx, sets Resource with {name} placeholders, fills
 * them from Guid or int values and awaits Sdk.ExecuteAsync for the typed reply. The only shared
 * state is the client reached through Sdk, and requests are never reused.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class ProductEndpoint : EndpointBase
    {
        public ProductEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public async Task<ItemResult<Product>> GetProductAsync(Guid product_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "products/{product_id}";
            request.AddUrlSegment("product_id", product_id.ToString());
            return await this.Sdk.ExecuteAsync<ItemResult<Product>>(request);
        }

        /// <summary>
        /// Where the procedure listing has a category filter, this one has a bool? visible flag, so
        /// callers can pass true or false or leave it null. The other defaults are skip 0, take 10,
        /// empty order_by and keyword, and descending false.
        /// </summary>
        public async Task<ListResult<Product>> Find(int skip = 0, int take = 10, string keyword = "",
            string order_by = "", bool descending = false, Guid? faction_id = null, bool? visible = null)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "products";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("visible", visible);
            return await this.Sdk.ExecuteAsync<ListResult<Product>>(request);
        }

        /// <summary>
        /// The faction is fixed in the path, as in products/by_faction/{guid}. visible stays an
        /// optional query value, just as in Find.
        /// </summary>
        public async Task<ListResult<Product>> GetProductByFactionAsync(Guid faction_id, int skip = 0, int take = 10,
            string order_by = "", bool descending = false, string keyword = "", bool? visible = null)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "products/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("visible", visible);
            return await this.Sdk.ExecuteAsync<ListResult<Product>>(request);
        }

        public async Task<ItemResult<Product>> CreateProductAsync(Product product)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "products";
            // POSTs to the collection path with no id segment; the product is serialized whole as
            // the JSON body.
            request.AddJsonBody(product);
            return await this.Sdk.ExecuteAsync<ItemResult<Product>>(request);
        }

        public async Task<ItemResult<Product>> UpdateProductAsync(Guid product_id, Product product)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "products/{product_id}";
            request.AddUrlSegment("product_id", product_id.ToString());
            // The target is named only by product_id in the URL; the product object is sent
            // unchanged as JSON.
            request.AddJsonBody(product);
            return await this.Sdk.ExecuteAsync<ItemResult<Product>>(request);
        }

        /// <summary>
        /// Priority is sent as a second path segment, not in a body. With priority 5 the path
        /// becomes products/{guid}/update_priority/5. The method uses POST and reads the reply as
        /// ActionResult, not as the updated product.
        /// </summary>
        public async Task<ActionResult> UpdateProductPriorityAsync(Guid product_id, int priority)
        {
            RestRequestEx request =
                new RestRequestEx(Method.POST);
            request.Resource = "products/{product_id}/update_priority/{priority}";
            request.AddUrlSegment("product_id", product_id.ToString());
            // Both AddUrlSegment calls must run before ExecuteAsync so that both placeholders in
            // Resource are filled.
            request.AddUrlSegment("priority", priority.ToString());
            return await this.Sdk.ExecuteAsync<ActionResult>(request);
        }

        public async Task<ActionResult> DeleteProductAsync(Guid product_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "products/{product_id}";
            // DELETE with only the id segment and no body.
            request.AddUrlSegment("product_id", product_id.ToString());
            return await this.Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
