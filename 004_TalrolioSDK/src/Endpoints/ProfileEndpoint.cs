/*
 * Reads and writes profiles through the profiles REST paths. A profile can be fetched by id,
 * listed by faction or by account, created, updated or deleted. Each method builds a fresh
 * RestRequestEx, fills the Guid placeholder and, for listings, adds skip, take, order_by and
 * descending as query values before awaiting Sdk.ExecuteAsync.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class ProfileEndpoint : EndpointBase
    {
        public ProfileEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public async Task<ItemResult<Profile>> GetProfileAsync(Guid profile_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "profiles/{profile_id}";
            // The Guid string replaces {profile_id}, giving profiles/{guid}.
            request.AddUrlSegment("profile_id", profile_id.ToString());
            return await this.Sdk.ExecuteAsync<ItemResult<Profile>>(request);
        }

        /// <summary>
        /// Lists by the faction id in the path, with defaults of skip 0, take 10, empty order_by
        /// and descending false. No keyword filter is offered.
        /// </summary>
        public async Task<ListResult<Profile>> GetProfileByFactionAsync(Guid faction_id, int skip = 0, int take = 10,
            string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "profiles/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return await this.Sdk.ExecuteAsync<ListResult<Profile>>(request);
        }

        /// <summary>
        /// Same paging values as the faction listing, but keyed by account id in
        /// profiles/by_account/{guid}.
        /// </summary>
        public async Task<ListResult<Profile>> GetProfileByAccountAsync(Guid account_id, int skip = 0, int take = 10,
            string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "profiles/by_account/{account_id}";
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return await this.Sdk.ExecuteAsync<ListResult<Profile>>(request);
        }

        public async Task<ItemResult<Profile>> CreateProfileAsync(Profile profile)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "profiles";
            // POSTs to the collection path; the profile is serialized whole as JSON.
            request.AddJsonBody(profile);
            return await this.Sdk.ExecuteAsync<ItemResult<Profile>>(request);
        }

        public async Task<ItemResult<Profile>> UpdateProfileAsync(Guid profile_id, Profile profile)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "profiles/{profile_id}";
            request.AddUrlSegment("profile_id", profile_id.ToString());
            // The URL names the profile only through profile_id; the object is sent as the JSON
            // body.
            request.AddJsonBody(profile);
            return await this.Sdk.ExecuteAsync<ItemResult<Profile>>(request);
        }

        public async Task<ActionResult> DeleteProfileAsync(Guid profile_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "profiles/{profile_id}";
            // DELETE with only the id segment; the reply is read as ActionResult.
            request.AddUrlSegment("profile_id", profile_id.ToString());
            return await this.Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
