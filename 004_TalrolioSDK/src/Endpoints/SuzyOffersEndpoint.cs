/*
 * Uploads a photo for a suzy offer. Both ids fill URL placeholders, and the UploadedFile is sent
 * as a JSON body.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Endpoints
{
	public class SuzyOffersEndpoint : EndpointBase
	{
		public SuzyOffersEndpoint(TalrolioSDK api) : base(api)
		{
		}

		/// <summary>
		/// Parameter order differs from the URL order; segments are matched by name, not position.
		/// </summary>
		public Task<ItemResult<FactionAsset>> AddPhotoForSuzyOfferAsync(Guid faction_id, UploadedFile input, Guid suzy_offer_id)
		{
			var request = new RestRequestEx(Method.POST);

			request.Resource = "suzyoffers/photo/{faction_id}/{suzy_offer_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("suzy_offer_id", suzy_offer_id.ToString());
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
		}

	}
}
