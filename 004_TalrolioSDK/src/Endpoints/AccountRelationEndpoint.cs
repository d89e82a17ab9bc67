/*
 * Wraps the server's account-relation routes as one async method per call. Each method builds a
 * RestRequestEx with an HTTP verb and a resource template, fills the template's {name} placeholder
 * from a Guid through AddUrlSegment, and adds paging and sort values or a JSON body. It then hands
 * the finished request to Sdk.ExecuteAsync, whose type argument fixes the result type.
 * Single-record reads, updates and deletes all target accountrelations/{account_relation_id} and
 * differ only by GET, PUT or DELETE, while creation posts to the bare accountrelations route with
 * no id. List lookups come back as ListResult, single records as ItemResult and deletion as
 * ActionResult.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Utility;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Keeps no state of its own, and every call builds a fresh request, so nothing carries over
    /// from one call to the next. The two list methods share the same defaults of skip 0, take 10,
    /// an empty order_by and descending false. For example, GetAccountRelationByFactionAsync(id,
    /// 20, 5) puts the faction Guid into the path and sends skip 20, take 5, an empty order_by and
    /// descending false.
    /// </summary>
    public class AccountRelationEndpoint : EndpointBase
    {

        /// <summary>
        /// The api instance goes straight to EndpointBase and is not kept in a field here. Every
        /// request below is sent through the inherited Sdk member, so this class only shapes
        /// requests and leaves sending and result parsing to that member.
        /// </summary>
        public AccountRelationEndpoint(TalrolioSDK api) : base(api) { }


        /// <summary>
        /// Get one <see cref="AccountRelation"/> by account_relation_id
        /// </summary>
        public Task<ItemResult<AccountRelation>> GetAccountRelationAsync(Guid account_relation_id) =>
            Sdk.ExecuteAsync<ItemResult<AccountRelation>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "accountrelations/{account_relation_id}",
                }
                .AddUrlSegment("account_relation_id", account_relation_id.ToString()));
             

     
     
        /// <summary>
        /// Get <see cref="AccountRelation"/> objects by account
        /// </summary>
        public Task<ListResult<AccountRelation>> GetAccountRelationByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) =>
            Sdk.ExecuteAsync<ListResult<AccountRelation>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "accountrelations/by_account/{account_id}",
                }
            /*params*/
                .AddUrlSegment("account_id", account_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                );
        
                
        /// <summary>
        /// Get <see cref="AccountRelation"/> objects by faction
        /// </summary>
        public Task<ListResult<AccountRelation>> GetAccountRelationByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) =>
            Sdk.ExecuteAsync<ListResult<AccountRelation>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "accountrelations/by_faction/{faction_id}",
                }
            /*params*/
                .AddUrlSegment("faction_id", faction_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                );


        /// <summary>
        /// Create <see cref="AccountRelation"/> 
        /// </summary>
        public Task<ItemResult<AccountRelation>> CreateAccountRelationAsync(AccountRelation accountrelation) =>
            Sdk.ExecuteAsync<ItemResult<AccountRelation>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "accountrelations",
                }
                .AddJsonBody(accountrelation));


        /// <summary>
        /// Update <see cref="AccountRelation"/> 
        /// </summary>
        public Task<ItemResult<AccountRelation>> UpdateAccountRelationAsync(Guid account_relation_id, AccountRelation accountrelation) =>
            Sdk.ExecuteAsync<ItemResult<AccountRelation>>(
                new RestRequestEx(RestSharp.Method.PUT)
                {
                    Resource = "accountrelations/{account_relation_id}",
                }
                .AddUrlSegment("account_relation_id", account_relation_id.ToString())
                .AddJsonBody(accountrelation));


        /// <summary>
        /// Delete <see cref="AccountRelation"/> 
        /// </summary>
        public Task<ActionResult> DeleteAccountRelationAsync(Guid account_relation_id) =>
            Sdk.ExecuteAsync<ActionResult>(
                new RestRequestEx(RestSharp.Method.DELETE)
                {
                    Resource = "accountrelations/{account_relation_id}",
                }
                .AddUrlSegment("account_relation_id", account_relation_id.ToString()));
    }
}
