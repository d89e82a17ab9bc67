/*
 * Reads and writes profile field data through the profilefielddatas REST paths. A single record is
 * fetched under both its profile id and its own id, while update and delete address it by its own
 * id alone. Listings filter by profile field or by profile, or go through Find with optional
 * filters that include a staff flag. Each method builds a fresh RestRequestEx and awaits
 * Sdk.ExecuteAsync for the typed result.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class ProfileFieldDataEndpoint : EndpointBase
    {
        public ProfileFieldDataEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Both ids are required, since the path is
        /// profilefielddatas/{profile_id}/{profile_field_data_id}. Passing the Guids in swapped
        /// order would build a URL naming the wrong records.
        /// </summary>
        public async Task<ItemResult<ProfileFieldData>> GetProfileFieldDataAsync(Guid profile_id,
            Guid profile_field_data_id)
        {
            RestRequestEx request =
                new RestRequestEx(Method.GET);
            request.Resource = "profilefielddatas/{profile_id}/{profile_field_data_id}";
            // The segments are added in the opposite order to their place in Resource. This is
            // harmless because each is matched by name, not by position.
            request.AddUrlSegment("profile_field_data_id", profile_field_data_id.ToString());
            request.AddUrlSegment("profile_id", profile_id.ToString());
            return await this.Sdk.ExecuteAsync<ItemResult<ProfileFieldData>>(request);
        }

        /// <summary>
        /// Every filter is optional: profile_field_id, profile_id and staff are nullable, and when
        /// omitted it sends skip 0, take 10, empty keyword and order_by, and descending false. It
        /// covers the same ground as the two by-x listings but puts the ids in the query values
        /// instead of the path.
        /// </summary>
        public async Task<ListResult<ProfileFieldData>> Find(int skip = 0, int take = 10, string keyword = "",
            string order_by = "", bool descending = false, Guid? profile_field_id = null, Guid? profile_id = null,
            bool? staff = null)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "profilefielddatas";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("profile_field_id", profile_field_id);
            request.AddParameter("profile_id", profile_id);
            request.AddParameter("staff", staff);
            return await this.Sdk.ExecuteAsync<ListResult<ProfileFieldData>>(request);
        }

        /// <summary>
        /// The profile field id goes in the path, while keyword and the nullable staff flag still
        /// travel as query values.
        /// </summary>
        public async Task<ListResult<ProfileFieldData>> GetProfileFieldDataByProfileFieldAsync(Guid profile_field_id,
            int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "",
            bool? staff = null)
        {
            RestRequestEx request =
                new RestRequestEx(Method.GET);
            request.Resource = "profilefielddatas/by_profilefield/{profile_field_id}";
            request.AddUrlSegment("profile_field_id", profile_field_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("staff", staff);
            return await this.Sdk.ExecuteAsync<ListResult<ProfileFieldData>>(request);
        }

        /// <summary>
        /// Mirrors the by-profile-field listing, with profile_id in the path, as in
        /// profilefielddatas/by_profile/{guid}.
        /// </summary>
        public async Task<ListResult<ProfileFieldData>> GetProfileFieldDataByProfileAsync(Guid profile_id,
            int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "",
            bool? staff = null)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "profilefielddatas/by_profile/{profile_id}";
            request.AddUrlSegment("profile_id", profile_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("staff", staff);
            return await this.Sdk.ExecuteAsync<ListResult<ProfileFieldData>>(request);
        }

        public async Task<ItemResult<ProfileFieldData>> CreateProfileFieldDataAsync(
            ProfileFieldData profilefielddata)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "profilefielddatas";
            // POSTs the record as a JSON body to the collection path, with no id segment.
            request.AddJsonBody(profilefielddata);
            return await this.Sdk.ExecuteAsync<ItemResult<ProfileFieldData>>(request);
        }

        /// <summary>
        /// Unlike the get, update needs only the record's own id, and no profile id is part of this
        /// URL.
        /// </summary>
        public async Task<ItemResult<ProfileFieldData>> UpdateProfileFieldDataAsync(Guid profile_field_data_id,
            ProfileFieldData profilefielddata)
        {
            RestRequestEx request =
                new RestRequestEx(Method.PUT);
            request.Resource = "profilefielddatas/{profile_field_data_id}";
            request.AddUrlSegment("profile_field_data_id", profile_field_data_id.ToString());
            request.AddJsonBody(profilefielddata);
            return await this.Sdk.ExecuteAsync<ItemResult<ProfileFieldData>>(request);
        }

        /// <summary>
        /// Like update, delete addresses the record by its own id alone. It sends no body and reads
        /// the reply as ActionResult.
        /// </summary>
        public async Task<ActionResult> DeleteProfileFieldDataAsync(Guid profile_field_data_id)
        {
            RestRequestEx request =
                new RestRequestEx(Method.DELETE);
            request.Resource = "profilefielddatas/{profile_field_data_id}";
            request.AddUrlSegment("profile_field_data_id", profile_field_data_id.ToString());
            return await this.Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
