/*
 * Wraps the profile routes of the remote API, one faction or member at a time. The two Ensure
 * methods post with no body and return a ProfileInfo. The Get methods read profile fields for the
 * caller, for a manager's view of an account, or as public data paired with permissions, and
 * UpdateData posts a JSON input. Each method only assembles the route and parameters and returns
 * the SDK's ExecuteAsync task unawaited.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using RestSharp;
using Suzy;

namespace Talrolio.SDK.Endpoints
{
    public class ProfilesEndpoint : EndpointBase
    {
        public ProfilesEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<ProfileInfo>> EnsureForMemberAsync(Guid member_id)
        {
            // A POST with only the member id in the path and no body. In this route the id comes
            // before the ensure_for_member segment, not after it.
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"profiles/{member_id}/ensure_for_member";
            request.AddUrlSegment("member_id", member_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ProfileInfo>>(request);
        }

        public Task<ItemResult<ProfileInfo>> EnsureForFactionAccountAsync(Guid faction_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"profiles/{faction_id}/ensure_for_faction";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ProfileInfo>>(request);
        }

        public Task<ListResult<ProfileField>> GetDataSelfAsync(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            // Sends only the faction id, with no account id in the route.
            request.Resource = @"profiles/{faction_id}/get_data_self";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<ProfileField>>(request);
        }

        public Task<ListResult<PublicProfileData, PublicProfilePermissions>> GetDataPublicAsync(Guid faction_id, Guid account_id, bool include_principal_data = true)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"profiles/{faction_id}/get_public_data/{account_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("account_id", account_id.ToString());
            // include_principal_data defaults to true and is always sent.
            // GetDataPrincipalPublicAsync below sends no such flag.
            request.AddParameter("include_principal_data", include_principal_data);
            // The result is read as a ListResult with PublicProfileData and
            // PublicProfilePermissions type arguments, the same type GetDataPrincipalPublicAsync
            // returns.
            return Sdk.ExecuteAsync<ListResult<PublicProfileData, PublicProfilePermissions>>(request);
        }

        public Task<ListResult<PublicProfileData, PublicProfilePermissions>> GetDataPrincipalPublicAsync(Guid faction_id, Guid principal_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"profiles/{faction_id}/principal_public_data/{principal_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ListResult<PublicProfileData, PublicProfilePermissions>>(request);
        }

        public Task<ListResult<ProfileField>> GetDataManagerAsync(Guid faction_id, Guid account_id)
        {
            var request = new RestRequestEx(Method.GET);
            // Same route shape as get_public_data, but the result type is a plain list of
            // ProfileField with no permissions part.
            request.Resource = @"profiles/{faction_id}/get_data/{account_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("account_id", account_id.ToString());
            return Sdk.ExecuteAsync<ListResult<ProfileField>>(request);
        }

        public Task<ActionResult> UpdateData(Guid faction_id, ProfileFieldDataInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"profiles/{faction_id}/update_data";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            // The whole input object is serialized as the JSON body, and the faction id is sent
            // only in the path.
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
