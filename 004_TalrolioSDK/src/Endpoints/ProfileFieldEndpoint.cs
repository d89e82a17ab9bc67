/*
 * Wraps the profile-field routes: lookup by id, filtered listing overall or for one faction,
 * create, full update, priority change and delete. Each method creates a fresh RestRequestEx and
 * fills the path placeholders. It then adds query parameters for the GET listings or a JSON body
 * for POST and PUT, and returns the task from Sdk.ExecuteAsync. That task is typed to ItemResult,
 * ListResult or ActionResult, depending on whether the route returns one field, a page of fields
 * or only an outcome. Nothing is cached or shared between calls.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
	public class ProfileFieldEndpoint : EndpointBase
	{
		public ProfileFieldEndpoint(TalrolioSDK api) : base(api) { }
		
        public Task<ItemResult<ProfileField>> GetProfileFieldAsync(Guid profile_field_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "profilefields/{profile_field_id}";
            request.AddUrlSegment("profile_field_id", profile_field_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ProfileField>>(request);
        }
        public Task<ListResult<ProfileField>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, bool? staff_only = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "profilefields";
            // Query parameters are added in this order rather than in signature order, so keyword
            // comes after descending. skip and take are passed as given, with no range check.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // faction_id and staff_only are nullable and go to AddParameter even when they are
            // null. Leaving them unset is therefore not filtered out here, and what is sent
            // depends on how AddParameter treats a null value.
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("staff_only", staff_only);
            return Sdk.ExecuteAsync<ListResult<ProfileField>>(request);
        }
        public Task<ListResult<ProfileField>> GetProfileFieldByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? staff_only = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "profilefields/by_faction/{faction_id}";
            // Here the faction is required and travels in the path, whereas Find takes it as an
            // optional faction_id query parameter.
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("staff_only", staff_only);
            return Sdk.ExecuteAsync<ListResult<ProfileField>>(request);
        }
        public Task<ItemResult<ProfileField>> CreateProfileFieldAsync(ProfileField profilefield)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "profilefields";
            // Create sends the whole object as the JSON body with no id in the path.
            // UpdateProfileFieldAsync puts the id in the path and the object in a PUT body.
            request.AddJsonBody(profilefield);
            return Sdk.ExecuteAsync<ItemResult<ProfileField>>(request);
        }
        public Task<ItemResult<ProfileField>> UpdateProfileFieldAsync(Guid profile_field_id, ProfileField profilefield)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "profilefields/{profile_field_id}";
            request.AddUrlSegment("profile_field_id", profile_field_id.ToString());
            request.AddJsonBody(profilefield);
            return Sdk.ExecuteAsync<ItemResult<ProfileField>>(request);
        }
        public Task<ActionResult> UpdateProfileFieldPriorityAsync(Guid profile_field_id, int priority)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "profilefields/{profile_field_id}/update_priority/{priority}";
            request.AddUrlSegment("profile_field_id", profile_field_id.ToString());
            // priority becomes a path segment through int.ToString(), so priority 3 targets
            // profilefields/{id}/update_priority/3. The call returns only an ActionResult, not the
            // changed field.
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        public Task<ActionResult> DeleteProfileFieldAsync(Guid profile_field_id)
        {
            // Uses the same resource as the get and update methods and differs from them only by
            // the DELETE verb. The result is an ActionResult with no item.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "profilefields/{profile_field_id}";
            request.AddUrlSegment("profile_field_id", profile_field_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
