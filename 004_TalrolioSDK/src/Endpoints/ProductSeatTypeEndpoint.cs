/*
 * Wraps the productseattypes REST paths, whose records can be fetched by id, listed by product or
 * by seat type, created, updated or deleted. Every method builds a new RestRequestEx, substitutes
 * a Guid string into its {placeholder} and adds paging values where it lists. It then awaits
 * Sdk.ExecuteAsync for an ItemResult, ListResult or ActionResult.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class ProductSeatTypeEndpoint : EndpointBase
    {
        public ProductSeatTypeEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public async Task<ItemResult<ProductSeatType>> GetProductSeatTypeAsync(Guid product_seat_type_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "productseattypes/{product_seat_type_id}";
            // The Guid string replaces {product_seat_type_id}; the segment name must match the
            // placeholder exactly.
            request.AddUrlSegment("product_seat_type_id", product_seat_type_id.ToString());
            return await this.Sdk.ExecuteAsync<ItemResult<ProductSeatType>>(request);
        }

        /// <summary>
        /// Both listings take the same four paging and sort values, with defaults of skip 0, take
        /// 10, empty order_by and descending false. Neither accepts a keyword.
        /// </summary>
        public async Task<ListResult<ProductSeatType>> GetProductSeatTypeByProductAsync(Guid product_id, int skip = 0,
            int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "productseattypes/by_product/{product_id}";
            request.AddUrlSegment("product_id", product_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return await this.Sdk.ExecuteAsync<ListResult<ProductSeatType>>(request);
        }

        /// <summary>
        /// Mirrors the by-product listing, with the seat type id filling the path instead.
        /// </summary>
        public async Task<ListResult<ProductSeatType>> GetProductSeatTypeBySeatTypeAsync(Guid seat_type_id, int skip = 0,
            int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "productseattypes/by_seattype/{seat_type_id}";
            request.AddUrlSegment("seat_type_id", seat_type_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return await this.Sdk.ExecuteAsync<ListResult<ProductSeatType>>(request);
        }

        public async Task<ItemResult<ProductSeatType>> CreateProductSeatTypeAsync(ProductSeatType productseattype)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "productseattypes";
            // POSTs the object as a JSON body to the collection path, with no id in the URL.
            request.AddJsonBody(productseattype);
            return await this.Sdk.ExecuteAsync<ItemResult<ProductSeatType>>(request);
        }

        public async Task<ItemResult<ProductSeatType>> UpdateProductSeatTypeAsync(Guid product_seat_type_id,
            ProductSeatType productseattype)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "productseattypes/{product_seat_type_id}";
            // Only product_seat_type_id builds the URL; the object goes as the JSON body.
            request.AddUrlSegment("product_seat_type_id", product_seat_type_id.ToString());
            request.AddJsonBody(productseattype);
            return await this.Sdk.ExecuteAsync<ItemResult<ProductSeatType>>(request);
        }

        public async Task<ActionResult> DeleteProductSeatTypeAsync(Guid product_seat_type_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "productseattypes/{product_seat_type_id}";
            // DELETE carries the id segment and no body, and the reply is read as ActionResult.
            request.AddUrlSegment("product_seat_type_id", product_seat_type_id.ToString());
            return await this.Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
