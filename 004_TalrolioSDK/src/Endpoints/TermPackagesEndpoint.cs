using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// The endpoint for term packages looked up by term.
    /// </summary>
    public class TermPackagesEndpoint : EndpointBase
    {
        public TermPackagesEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Get the term package by term
        /// </summary>
        /// <param name="term_id">the term token</param>
        /// <param name="global">whether ot not global packages should be returned</param>
        /// <param name="skip">used for pagination:how many documents have been skept</param>
        /// <param name="take">used for pagination:howmany results to be returned</param>
        /// <param name="keyword">keyword search term</param>
        /// <param name="order_by">field to order by</param>
        /// <param name="descending">if order descending</param>
        public Task<ListResult<TermPackage>> GetTermPackageByTermGlobalAsync(Guid term_id, bool global, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            // "global" is a fixed word in the path, and the global flag is also sent as a query
            // parameter.
            var request = new RestRequestEx(Method.GET) { Resource = "termpackages/by_term/{term_id}/global" };
            request.AddUrlSegment("term_id", term_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Because global has no default, the caller always states it, and it is the last
            // parameter added.
            request.AddParameter("global", global);
            return Sdk.ExecuteAsync<ListResult<TermPackage>>(request);
        }
    }
}
