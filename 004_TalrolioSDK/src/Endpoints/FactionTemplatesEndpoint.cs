/*
 * Wraps two faction-template calls: a keyword search scoped to one faction, and an upsert of a
 * whole FactionTemplate. Each builds a RestRequestEx and returns the SDK's ExecuteAsync task for
 * its result type.
 */
using System;
using System.Threading.Tasks;

using RestSharp;
using Suzy;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class FactionTemplatesEndpoint : EndpointBase
    {
        public FactionTemplatesEndpoint(TalrolioSDK api) : base(api)
        {
            
        }

        // Endpoints for FactionTemplates

		
		// Returns a query of the objects. // 
		public Task<ListResult<TemplatePair>> FindForFaction(
			System.Guid  faction_id,
			string keyword="",
			bool descending=false)
		{
			// faction_id fills the path, and descending and keyword go into the query string. An
			// empty keyword is still sent as a parameter.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "factiontemplates/for_faction/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

			return this.Sdk.ExecuteAsync<ListResult<TemplatePair>>(request);
		}

		// Upserts FactionTemplate // 
		public Task<ItemResult<FactionTemplate>> UpsertFactionTemplateAsync(
			FactionTemplate factiontemplate)
		{
			// Unlike the entry and plan calls, the body is the FactionTemplate model itself rather
			// than a separate input type.
			var request = new RestRequestEx(Method.PUT);
            request.Resource = "factiontemplates/upsert";
            
			// Post body          
            request.AddJsonBody(factiontemplate);

			return this.Sdk.ExecuteAsync<ItemResult<FactionTemplate>>(request);
		}
    }
}
