/*
 * Turns the participants REST routes into typed async calls: fetch by id, paged lists by project
 * or by account, and create, update and delete. Each method constructs a new RestRequestEx and
 * fills the {name} placeholders in its relative Resource from Guid arguments. It adds paging
 * parameters or the model as a JSON body and returns the Task from Sdk.ExecuteAsync without
 * awaiting it. The class keeps no state of its own, so any call may come first.
 */
#pragma exclude_file
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class ParticipantEndpoint : EndpointBase
    {
        /// <summary>
        /// The TalrolioSDK instance is handed to EndpointBase; nothing else is initialised.
        /// </summary>
        public ParticipantEndpoint(TalrolioSDK api)
            : base(api) { }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../participants/{participant_id}
        public Task<ItemResult<Participant>> GetParticipantAsync(System.Guid participant_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "participants/{participant_id}";
            // RestSharp's AddUrlSegment swaps {participant_id} for the Guid's hyphenated text.
            request.AddUrlSegment("participant_id", participant_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Participant>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        https://...../participants/by_project/{project_id}
        public Task<ListResult<Participant>> GetParticipantByProjectAsync(System.Guid project_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "participants/by_project/{project_id}";
            // project_id goes in the path. There is no keyword filter here, unlike some other list
            // calls in this SDK; only skip, take, order_by and descending are added.
            request.AddUrlSegment("project_id", project_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // order_by is sent even at its empty default, and skip and take reach the server
            // without range checks.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<Participant>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        https://...../participants/by_account/{account_id}
        public Task<ListResult<Participant>> GetParticipantByAccountAsync(System.Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "participants/by_account/{account_id}";
            // This is the same shape as the by_project list, with account_id in the path instead.
            // The two lists take identical paging arguments.
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<Participant>>(request);
        }

        ////        curl
        ////        -X POST \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -d '{
        ////			"project_id":"GUID",
        ////			"member_id":"GUID",
        ////			"project_role":"one of [member,project_manager,project_contact]",
        ////			"send_sms_order_emails":"bool",
        ////			"notification_profile":"one of [all,none,activity,new_topic]",
        ////			"hide_from_website":"bool",
        ////			"show_contact_email":"bool",
        ////			"show_contact_phone":"bool"}' \
        ////        https://...../participants
        public Task<ItemResult<Participant>> CreateParticipantAsync(Participant participant)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "participants";
            // The Participant object is serialized as is. The body example shows project_role and
            // notification_profile drawn from fixed sets of names, but this method checks neither
            // field.
            request.AddJsonBody(participant);
            return Sdk.ExecuteAsync<ItemResult<Participant>>(request);
        }

        ////        curl
        ////        -X PUT \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -d '{
        ////			"project_id":"GUID",
        ////			"member_id":"GUID",
        ////			"project_role":"one of [member,project_manager,project_contact]",
        ////			"send_sms_order_emails":"bool",
        ////			"notification_profile":"one of [all,none,activity,new_topic]",
        ////			"hide_from_website":"bool",
        ////			"show_contact_email":"bool",
        ////			"show_contact_phone":"bool"}' \
        ////        https://...../participants/{participant_id}
        public Task<ItemResult<Participant>> UpdateParticipantAsync(System.Guid participant_id, Participant participant)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "participants/{participant_id}";
            request.AddUrlSegment("participant_id", participant_id.ToString());
            // The path id and the body model are supplied separately; nothing here compares the
            // path id with any id inside the model.
            request.AddJsonBody(participant);
            return Sdk.ExecuteAsync<ItemResult<Participant>>(request);
        }

        ////        curl
        ////        -X DELETE \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../participants/{participant_id}
        public Task<ActionResult> DeleteParticipantAsync(System.Guid participant_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "participants/{participant_id}";
            request.AddUrlSegment("participant_id", participant_id.ToString());
            // Deleting returns an ActionResult only, with no participant data.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }

}
