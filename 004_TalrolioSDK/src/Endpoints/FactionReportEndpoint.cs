/*
 * Exposes the "factionreports" REST resource, whose listings can be reached in four ways. Find
 * covers the whole collection with optional faction and asset filters. Three path-scoped queries
 * work by faction, by raw file asset and by processed file asset. Each method builds a new
 * RestRequestEx, puts ids into the resource template, and adds paging, sorting and keyword as
 * query values or the report as a JSON body. It returns the unawaited task from Sdk.ExecuteAsync,
 * and no state is shared between calls.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class FactionReportEndpoint : EndpointBase
    {
        public FactionReportEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<FactionReport>> GetFactionReportAsync(Guid faction_report_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factionreports/{faction_report_id}";

            request.AddUrlSegment("faction_report_id", faction_report_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<FactionReport>>(request);
        }

        /// <summary>
        /// The parameter order is skip, take, keyword, order_by, while the by-parent listings below
        /// take order_by before keyword, so positional string arguments do not line up between
        /// them.
        /// </summary>
        public Task<ListResult<FactionReport>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, Guid? asset_id_raw = null, Guid? asset_id_processed = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factionreports";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The three Guid? filters are added whether null or set, alongside the paging values.
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("asset_id_raw", asset_id_raw);
            request.AddParameter("asset_id_processed", asset_id_processed);
            return Sdk.ExecuteAsync<ListResult<FactionReport>>(request);
        }

        public Task<ListResult<FactionReport>> GetFactionReportByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factionreports/by_faction/{faction_id}";

            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<FactionReport>>(request);
        }

        /// <summary>
        /// Both file-based listings name their placeholder asset_id, so the same AddUrlSegment key
        /// serves them; only the route segment, by_rawfile or by_processedfile, tells them apart.
        /// </summary>
        public Task<ListResult<FactionReport>> GetFactionReportByRawFileAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factionreports/by_rawfile/{asset_id}";

            // Fills factionreports/by_rawfile/{asset_id} with the Guid's hyphenated 36-character
            // text.
            request.AddUrlSegment("asset_id", asset_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<FactionReport>>(request);
        }

        /// <summary>
        /// Identical to the raw file listing except for the by_processedfile route.
        /// </summary>
        public Task<ListResult<FactionReport>> GetFactionReportByProcessedFileAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factionreports/by_processedfile/{asset_id}";

            request.AddUrlSegment("asset_id", asset_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<FactionReport>>(request);
        }

        public Task<ItemResult<FactionReport>> CreateFactionReportAsync(FactionReport factionreport)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factionreports";

            // Create puts no id in the URL; the serialized factionreport is all that is sent.
            request.AddJsonBody(factionreport);
            return Sdk.ExecuteAsync<ItemResult<FactionReport>>(request);
        }

        public Task<ItemResult<FactionReport>> UpdateFactionReportAsync(Guid faction_report_id, FactionReport factionreport)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "factionreports/{faction_report_id}";

            // The report id goes in the path and the report itself in the JSON body; the two are
            // set separately and not cross-checked here.
            request.AddUrlSegment("faction_report_id", faction_report_id.ToString());
            request.AddJsonBody(factionreport);
            return Sdk.ExecuteAsync<ItemResult<FactionReport>>(request);
        }

        /// <summary>
        /// Returns ActionResult, not the deleted report.
        /// </summary>
        public Task<ActionResult> DeleteFactionReportAsync(Guid faction_report_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "factionreports/{faction_report_id}";

            request.AddUrlSegment("faction_report_id", faction_report_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
