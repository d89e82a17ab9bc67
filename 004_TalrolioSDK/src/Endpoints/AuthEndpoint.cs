using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Sign-in, sign-up and sign-out. Login and register answer with the account, whose api_key
    /// and api_secret sign every later call.
    /// </summary>
    public class AuthEndpoint : EndpointBase
    {
        public AuthEndpoint(TalrolioSDK api) : base(api) { }

        public Task<ItemResult<AccountInfo>> LoginAsync(AuthLoginInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "auth/login";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<AccountInfo>>(request);
        }

        public Task<ItemResult<AccountInfo>> RegisterAsync(MemberRegisterInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "auth/register";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<AccountInfo>>(request);
        }

        /// <summary>
        /// Ends the session of the signed-in account; its key and secret stop working.
        /// </summary>
        public Task<ActionResult> LogoutAsync()
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "auth/logout";
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
