/*
 * Three POST-only calls, each sending a JSON input object. Two of them send a ShipKitInput to the
 * strandsregister verify_code and register_kit routes, and the third sends a TestShareInput to
 * strandstests/share. None uses URL segments or query parameters.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class StrandsEndpoint : EndpointBase
	{
		public StrandsEndpoint(TalrolioSDK api) : base(api)
		{
		}

		public Task<ItemResult<ShipKitResponse>> VerifyCodeAsync(ShipKitInput input)
		{
			var request = new RestRequestEx(Method.POST);

			request.Resource = "strandsregister/verify_code";
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ItemResult<ShipKitResponse>>(request);
		}



		/// <summary>
		/// Unlike VerifyCodeAsync, the reply is read as the two-argument ItemResult, with Guid? as
		/// its second type argument.
		/// </summary>
		public Task<ItemResult<ShipKitResponse, Guid?>> RegisterKitAsync(ShipKitInput input)
		{
			var request = new RestRequestEx(Method.POST);

			request.Resource = "strandsregister/register_kit";
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ItemResult<ShipKitResponse, Guid?>>(request);
		}


		public Task<ActionResult> ShareTestAsync(TestShareInput input)
		{
			var request = new RestRequestEx(Method.POST);

			request.Resource = "strandstests/share";
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

	}
}
