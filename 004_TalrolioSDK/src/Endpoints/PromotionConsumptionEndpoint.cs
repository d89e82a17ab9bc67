/*
 * Wraps the remote "promotionconsumptions" resource. Alongside the per-promotion and per-account
 * listings, Find searches the whole collection with optional filters. Every method builds one
 * RestRequestEx and returns the task from Sdk.ExecuteAsync without awaiting it. The class keeps no
 * state, so the calls are independent. The listings here also send a keyword query value.
 */
namespace Talrolio.SDK.Endpoints
{
    using System;
    using System.Threading.Tasks;
    using RestSharp;
    using Talrolio.SDK.Models;

    
        public class PromotionConsumptionEndpoint : EndpointBase 
        {
                public PromotionConsumptionEndpoint(TalrolioSDK api) : base(api) { }
                
                public Task<ItemResult<Talrolio.SDK.Models.PromotionConsumption>> GetPromotionConsumptionAsync(Guid promotion_consumption_id)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "promotionconsumptions/{promotion_consumption_id}";
                    request.AddUrlSegment("promotion_consumption_id", promotion_consumption_id.ToString());
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.PromotionConsumption>>(request);
                }
                
                /// <summary>
                /// Unlike the other methods, its name carries no Async suffix, though it also
                /// returns a task. keyword comes third in its signature but last in the two
                /// listings below, so named arguments avoid mixing up positional strings.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.PromotionConsumption>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? promotion_id = null, Guid? account_id = null)
                {
                    var request = new RestRequestEx(Method.GET);
                    // The same bare path also receives Create's POST; this GET is told apart from
                    // it only by the verb.
                    request.Resource = "promotionconsumptions";
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    // keyword is added on every call, even at its empty-string default.
                    request.AddParameter("keyword", keyword);
                    // promotion_id and account_id are nullable. They are passed to AddParameter as
                    // they are, including when left null.
                    request.AddParameter("promotion_id", promotion_id);
                    request.AddParameter("account_id", account_id);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.PromotionConsumption>>(request);
                }
                
                /// <summary>
                /// Here promotion_id is a required Guid placed in the path rather than an optional
                /// query filter as in Find. The defaults send skip=0, take=10, an empty order_by,
                /// descending false and an empty keyword.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.PromotionConsumption>> GetPromotionConsumptionByPromotionAsync(Guid promotion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "promotionconsumptions/by_promotion/{promotion_id}";
                    request.AddUrlSegment("promotion_id", promotion_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    request.AddParameter("keyword", keyword);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.PromotionConsumption>>(request);
                }
                
                /// <summary>
                /// Mirrors the promotion listing, with the account id placed in the path.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.PromotionConsumption>> GetPromotionConsumptionByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "promotionconsumptions/by_account/{account_id}";
                    request.AddUrlSegment("account_id", account_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    request.AddParameter("keyword", keyword);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.PromotionConsumption>>(request);
                }
                
                /// <summary>
                /// The consumption object is posted as the JSON body, with no id in the path.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.PromotionConsumption>> CreatePromotionConsumptionAsync(Talrolio.SDK.Models.PromotionConsumption promotionconsumption)
                {
                    var request = new RestRequestEx(Method.POST);
                    request.Resource = "promotionconsumptions";
                    request.AddJsonBody(promotionconsumption);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.PromotionConsumption>>(request);
                }
                
                /// <summary>
                /// The id travels in the path and the object in the body. PUT and DELETE share this
                /// path and differ only by verb.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.PromotionConsumption>> UpdatePromotionConsumptionAsync(Guid promotion_consumption_id, Talrolio.SDK.Models.PromotionConsumption promotionconsumption)
                {
                    var request = new RestRequestEx(Method.PUT);
                    request.Resource = "promotionconsumptions/{promotion_consumption_id}";
                    request.AddUrlSegment("promotion_consumption_id", promotion_consumption_id.ToString());
                    request.AddJsonBody(promotionconsumption);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.PromotionConsumption>>(request);
                }
                
                /// <summary>
                /// Deletes by the consumption id alone; the outcome is typed as ActionResult.
                /// </summary>
                public Task<ActionResult> DeletePromotionConsumptionAsync(Guid promotion_consumption_id)
                {
                    var request = new RestRequestEx(Method.DELETE);
                    request.Resource = "promotionconsumptions/{promotion_consumption_id}";
                    request.AddUrlSegment("promotion_consumption_id", promotion_consumption_id.ToString());
                    return Sdk.ExecuteAsync<ActionResult>(request);
                }
    }
}
