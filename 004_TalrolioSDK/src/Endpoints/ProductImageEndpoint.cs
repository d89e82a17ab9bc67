/*
 * Maps product image operations onto the productimages REST paths. It offers a lookup by id, paged
 * listings by product or by faction asset, JSON create and update, a path-only priority change,
 * and delete. Each method builds its own RestRequestEx, fills placeholders with Guid or int
 * strings, adds paging values where it lists, and returns what Sdk.ExecuteAsync deserializes.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class ProductImageEndpoint : EndpointBase
    {
        public ProductImageEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public async Task<ItemResult<ProductImage>> GetProductImageAsync(Guid product_image_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "productimages/{product_image_id}";
            // The image id fills {product_image_id}, giving productimages/{guid}.
            request.AddUrlSegment("product_image_id", product_image_id.ToString());
            return await this.Sdk.ExecuteAsync<ItemResult<ProductImage>>(request);
        }

        /// <summary>
        /// Sends only skip, take, order_by and descending beside the product id in the path. Unlike
        /// the product and procedure listings, it takes no keyword.
        /// </summary>
        public async Task<ListResult<ProductImage>> GetProductImageByProductAsync(Guid product_id, int skip = 0,
            int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "productimages/by_product/{product_id}";
            request.AddUrlSegment("product_id", product_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return await this.Sdk.ExecuteAsync<ListResult<ProductImage>>(request);
        }

        /// <summary>
        /// The route word is by_factionasset but the placeholder is {asset_id}. AddUrlSegment must
        /// use the placeholder name, not the route text.
        /// </summary>
        public async Task<ListResult<ProductImage>> GetProductImageByFactionAssetAsync(Guid asset_id, int skip = 0,
            int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "productimages/by_factionasset/{asset_id}";
            request.AddUrlSegment("asset_id", asset_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return await this.Sdk.ExecuteAsync<ListResult<ProductImage>>(request);
        }

        public async Task<ItemResult<ProductImage>> CreateProductImageAsync(ProductImage productimage)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "productimages";
            // POSTs to the bare collection path; the image object is the whole JSON body.
            request.AddJsonBody(productimage);
            return await this.Sdk.ExecuteAsync<ItemResult<ProductImage>>(request);
        }

        public async Task<ItemResult<ProductImage>> UpdateProductImageAsync(Guid product_image_id,
            ProductImage productimage)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "productimages/{product_image_id}";
            request.AddUrlSegment("product_image_id", product_image_id.ToString());
            // The path id selects the image, and productimage is serialized as the body unchanged.
            request.AddJsonBody(productimage);
            return await this.Sdk.ExecuteAsync<ItemResult<ProductImage>>(request);
        }

        public async Task<ActionResult> UpdateProductImagePriorityAsync(Guid product_image_id, int priority)
        {
            RestRequestEx request =
                new RestRequestEx(Method.POST);
            // With priority 2 the path becomes productimages/{guid}/update_priority/2. Nothing is
            // sent in the body, and the reply is an ActionResult.
            request.Resource = "productimages/{product_image_id}/update_priority/{priority}";
            request.AddUrlSegment("product_image_id", product_image_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());
            return await this.Sdk.ExecuteAsync<ActionResult>(request);
        }

        public async Task<ActionResult> DeleteProductImageAsync(Guid product_image_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "productimages/{product_image_id}";
            // DELETE carries only the id segment; no body is added.
            request.AddUrlSegment("product_image_id", product_image_id.ToString());
            return await this.Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
