/*
 * Redeems for a faction and lists redemptions two ways: for one suzy account within a faction, or
 * across a whole faction with keyword and status filters. Every call builds its own request and
 * returns the Sdk.ExecuteAsync task.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class SuzyRedemptionsEndpoint : EndpointBase
	{
		public SuzyRedemptionsEndpoint(TalrolioSDK api) : base(api)
		{
		}

		/// <summary>
		/// Posts the SuzyRedemption as JSON and reads the reply as a SuzyAccountFaction, not a
		/// redemption.
		/// </summary>
		public Task<ItemResult<SuzyAccountFaction>> RedeemAsync(Guid faction_id, SuzyRedemption input)
		{
			var request = new RestRequestEx(Method.POST);

			request.Resource = "suzyredemptions/{faction_id}/redeem";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ItemResult<SuzyAccountFaction>>(request);
		}



		public Task<ListResult<SuzyRedemption>> GetForSuzyAccountAsync(Guid faction_id, Guid suzy_account_id, int skip=0, int take=10, string order_by="", bool descending=false)
		{
			var request = new RestRequestEx(Method.GET);

			// Both faction_id and suzy_account_id fill placeholders here, so each AddUrlSegment
			// name must match its brace name.
			request.Resource = "suzyredemptions/{faction_id}/for_suzyaccount/{suzy_account_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("suzy_account_id", suzy_account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<SuzyRedemption>>(request);
		}


		public Task<ListResult<SuzyRedemption>> GetSuzyRedemptionForFactionAsync(Guid faction_id, int skip=0, int take=10, string order_by="", bool descending=false, string keyword="", SuzyRedemptionStatus? suzy_redemption_status=null)
		{
			var request = new RestRequestEx(Method.GET);

			request.Resource = "suzyredemptions/for_faction/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			// suzy_redemption_status defaults to null and keyword to an empty string; both are
			// added even when left at their defaults.
			request.AddParameter("suzy_redemption_status", suzy_redemption_status);
			return Sdk.ExecuteAsync<ListResult<SuzyRedemption>>(request);
		}

	}
}
