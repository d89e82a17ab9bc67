/*
 * Posts a ReconcileInput as JSON to arrangementreconciles/summary_for_week or summary_for_month
 * and returns the server's ReconcileStat list. Both summaries therefore read through POST with a
 * body, and the alias R points at the request-model namespace that holds ReconcileInput.
 */
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Utility;
using R = Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// This class is kept apart from ArrangementReconcileEndpoint even though it uses the same
    /// route prefix. Its two methods take the same input type and differ only in the route suffix.
    /// </summary>
    public class ArrangementReconcilesEndpoint : EndpointBase
    {
        public ArrangementReconcilesEndpoint(TalrolioSDK api) : base(api) { }


        /// <summary>
        /// Summary for Week
        /// </summary>
        public Task<ListResult<ReconcileStat>> GetSummaryForWeekAsync(R.ReconcileInput input) =>
            Sdk.ExecuteAsync<ListResult<ReconcileStat>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "arrangementreconciles/summary_for_week",
                }.AddJsonBody(input));


        /// <summary>
        /// Summary for Month
        /// </summary>
        public Task<ListResult<ReconcileStat>> GetSummaryForMonthAsync(R.ReconcileInput input) =>
            Sdk.ExecuteAsync<ListResult<ReconcileStat>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "arrangementreconciles/summary_for_month",
                }.AddJsonBody(input));
    }
}
