namespace Talrolio.SDK.Endpoints
{
    using System;
    using Talrolio.SDK.Models;
    using System.Threading.Tasks;
    using RestSharp;


    /// <summary>
    /// Faction represent specific Brands with access to perform actions on Talrolio such as sending Earnings
    /// Faction can be in 1 of 2 main categories:
    /// - Faction: Represent specific Brands
    /// - BrandManager: ie. support team, employees who has the rights to manage Factions
    /// </summary>
    public class SuzyAccountFactionsEndpoint : EndpointBase
    {
        public SuzyAccountFactionsEndpoint(TalrolioSDK api)
           : base(api)
        {
        }

        /// <summary>
        /// Get survey statstics about this faction
        /// </summary>
        /// <returns>ItemResult&lt;SurveyStatistics&gt;</returns>
        public Task<ItemResult<SurveyStatistics>> GetStatsAsync(Guid faction_id)
        {
            // Stats live under the faction's own path, so the id fills the "{faction_id}" token
            // before the "/stats" suffix.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "suzyaccountfactions/{faction_id}/stats"
            };
			request.AddUrlSegment("faction_id", faction_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SurveyStatistics>>(request);
        }

        /// <summary>
        /// /suzyaccountfactions/{id}/export_excel
        /// 
        /// Returns URL directing to export excel for Faction. Requires authorization header
        /// </summary>
        /// <param name="faction_id">ID of object to obtain export</param>
        /// <returns>URL of the export</returns>
        public string GenerateExportExcel(Guid faction_id)
        {
            // Nothing is sent here; only a string is built. The caller must make the request
            // itself and attach the authorization header. The Guid is concatenated in its default
            // hyphenated form.
            return Sdk.BaseUrl + "/suzyaccountfactions/"+faction_id+ "/export_excel";
        }
    }
}
