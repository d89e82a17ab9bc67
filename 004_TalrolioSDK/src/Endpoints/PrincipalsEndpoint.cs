using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Each method builds one request and returns the task from Sdk.ExecuteAsync without awaiting
    /// it, so errors surface in the caller's await, not here.
    /// </summary>
    public class PrincipalsEndpoint : EndpointBase
    {
        /// <summary>
        /// The endpoint keeps no state of its own; every call goes through the shared TalrolioSDK
        /// instance passed to the base class.
        /// </summary>
        public PrincipalsEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Import principals from list
        /// </summary>
        /// <param name="input">new principal input list</param>
        public Task<ItemResult<Principal>> ImportPrincipalsAsync(PrincipalImportInput input)
        {
            // The resource is relative and has no leading slash; the SDK supplies the base address
            // when it executes the request.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/import" };
            // The whole import list travels as one JSON body, so a single call covers every
            // principal in the input.
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<Principal>>(request);
        }

        /// <summary>
        /// Gets a list principals associated to authenticated user
        /// </summary>
        /// <param name="faction_id">faction</param>
        public Task<ListResult<Principal>> GetForSelfAsync(Guid faction_id)
        {
            // The authenticated user is implied by the session, so only the faction appears in the
            // route.
            var request = new RestRequestEx(Method.GET) { Resource = "principals/for_self/{faction_id}" };
            // AddUrlSegment fills the "{faction_id}" placeholder by name, so the name must match
            // the template exactly or the literal braces stay in the path.
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<Principal>>(request);
        }

        /// <summary>
        /// Creates a member for a principal and invites them
        /// </summary>
        /// <param name="principal_id">principal the member belongs to</param>
        /// <param name="input">member registration data</param>
        public Task<ActionResult> CreateAndInvitePrincipalMemberAsync(Guid principal_id, PrincipalRegisterInput input)
        {
            // This route shares its input type with add_member and add; the path alone decides
            // whether the server also sends an invite.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{principal_id}/create_member" };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Re-sends the invite to a member of a principal
        /// </summary>
        /// <param name="principal_id">the principal</param>
        /// <param name="member_id">member to invite again</param>
        public Task<ActionResult> ReSendInviteAsync(Guid principal_id, Guid member_id)
        {
            // Both ids go in the path in this order: principal first, then member.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{principal_id}/{member_id}/resend" };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddUrlSegment("member_id", member_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Registers a new principal profile and adds an authenticated member accompanied with a projected access 
        /// </summary>
        /// <param name="input">Principal, member and context information</param>
        public Task<ActionResult> RegisterPrincipalMemberAsync(PrincipalRegisterInput input)
        {
            // No id goes in the path; the principal and member both come from the body.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/add_member" };
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Invites a member to a principal of a faction
        /// </summary>
        /// <param name="faction_id">the faction</param>
        /// <param name="principal_id">the principal</param>
        /// <param name="input">invitation information</param>
        public Task<ActionResult> InviteMemberAsync(Guid faction_id, Guid principal_id, InviteParentInput input)
        {
            // Faction sits before the action word and principal after it, which is the reverse of
            // the photo route below.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{faction_id}/invite_member/{principal_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Registers a new principal account
        /// </summary>
        /// <param name="input">new principal input information</param>
        /// <returns>the registered principal</returns>
        public Task<ItemResult<Principal>> RegisterPrincipalAsync(PrincipalRegisterInput input)
        {
            var request = new RestRequestEx(Method.POST) { Resource = "principals/add" };
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<Principal>>(request);
        }

        /// <summary>
        /// Adds a new photo item for a principal avatar data field
        /// </summary>
        /// <param name="faction_id">the principal's faction</param>
        /// <param name="principal_id">principal</param>
        /// <param name="input">file information</param>
        public Task<ItemResult<AssetInfo>> AddPhotoForPrincipalAvatar(Guid faction_id, Guid principal_id, UploadedFile input)
        {
            // The template puts principal before faction while the parameters run faction then
            // principal; segments are matched by name, so the order of the AddUrlSegment calls
            // does not matter.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{principal_id}/photo/{faction_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<AssetInfo>>(request);
        }

        /// <summary>
        /// Gets a list principals associated by faction and filter data
        /// </summary>
        /// <param name="filter">keyword filter</param>
        /// <param name="skip">number of results to skip for paging</param>
        /// <param name="order_by">the return order</param>
        /// <param name="descending">whether or not to return that order descending</param>
        public Task<ListResult<Principal>> FindPrincipalByFactionAsync(Guid faction_id, string filter = "", int skip = 0, int take = 10, string order_by = "", bool descending = false, bool disabled = false)
        {
            // Every query value is sent even at its default, so an empty filter or order_by still
            // goes out as an empty parameter.
            var request = new RestRequestEx(Method.GET) { Resource = "principals/find_by_faction/{faction_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("filter", filter);
            // With the defaults of skip 0 and take 10, a call returns the first page of ten; skip
            // 20 gives the third page.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // disabled defaults to false, and the default is always sent rather than left out.
            request.AddParameter("disabled", disabled);

            return Sdk.ExecuteAsync<ListResult<Principal>>(request);
        }

        /// <summary>
        /// Gets a principal's data by their external ID
        /// </summary>
        /// <param name="faction_id">the token of the owning faction from which external ID is managed</param>
        /// <param name="external_id">the external ID customers determined for this principal</param>
        public Task<ItemResult<Principal>> GetPrincipalByExternaIdAsync(Guid faction_id, string external_id)
        {
            // The external id is placed in the path as given, so whatever it contains becomes part
            // of the route.
            var request = new RestRequestEx(Method.GET) { Resource = "principals/by_external/{faction_id}/{external_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            // external_id is already a string; calling ToString on a null value throws
            // NullReferenceException before any request is sent.
            request.AddUrlSegment("external_id", external_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Principal>>(request);
        }

        /// <summary>
        /// Changes principal's status
        /// </summary>
        /// <param name="principal_id">principal for which status will be changed</param>
        /// <param name="enabled">new principal status, false = disabled, true = enabled</param>
        public Task<ActionResult> ChangeStatusAsync(Guid principal_id, bool enabled)
        {
            // bool.ToString gives "True" or "False" with a capital letter, so the path reads for
            // example ".../status/True".
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{principal_id}/status/{enabled}" };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddUrlSegment("enabled", enabled.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Removes a principal, including all documents and dependencies
        /// </summary>
        /// <param name="principal_id">principals to remove</param>
        public Task<ActionResult> RemoveAsync(Guid principal_id)
        {
            // The id goes in the path with the fixed word "remove" after it, through the same
            // status route that ChangeStatusAsync uses with a bool.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{principal_id}/status/remove" };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }


        /// <summary>
        /// Add an existing <see cref="Account"/> to a <see cref="Principal"/> profile
        /// </summary>
        /// <param name="principal_id">principal where account will be added</param>
        /// <param name="account_id">account to add to principal</param>
        public Task<ActionResult> AddMemberAsync(Guid principal_id, Guid account_id)
        {
            // The account id goes in the path, so no body is sent; the account must already exist.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{principal_id}/add_member/{account_id}" };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddUrlSegment("account_id", account_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }


        /// <summary>
        /// Re-syncs <see cref="Principal"/>'s subscription with an external source
        /// </summary>
        /// <param name="principal_id">principal to sync</param>
        public Task<ActionResult> ReSyncSubscriptionAsync(Guid principal_id)
        {
            // A POST with no body; the principal id in the path is the only input.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{principal_id}/resync" };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Changes a <see cref="Principal"/> from a faction a to another plan in the same faction
        /// </summary>
        /// <param name="faction_id"> <see cref="Faction"/>  token</param>
        /// <param name="input">Parameters for changing a Plan</param>
        public Task<ActionResult> TransferToSubscriptionAsync(Guid faction_id, SubscriptionChangeInput input)
        {
            // Only the faction goes in the path; the principal and target plan come from the input
            // body.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{faction_id}/transfer_to_subscription" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Gets the data fields of a principal, including only public fields
        /// </summary>
        /// <param name="faction_id">principal's faction</param>
        /// <param name="principal_id">principal from which to extract field data</param>
        public Task<ListResult<PrincipalField>> GetDataSelfAsync(Guid faction_id, Guid principal_id)
        {
            // "get_data_self" returns PrincipalField, while the manager routes below return
            // ProfileField for the same principal.
            var request = new RestRequestEx(Method.GET) { Resource = "principals/{faction_id}/get_data_self/{principal_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ListResult<PrincipalField>>(request);
        }

        /// <summary>
        /// Gets the data fields of a principal, including all public and private fields for a manager
        /// </summary>
        /// <param name="faction_id">principal's faction</param>
        /// <param name="principal_id">principal from which to extract field data</param>
        public Task<ListResult<ProfileField>> GetDataManagerAsync(Guid faction_id, Guid principal_id)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "principals/{faction_id}/get_data/{principal_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ListResult<ProfileField>>(request);
        }

        /// <summary>
        /// Gets the data fields of a principal, including all public and private for a given fieldset (Term)
        /// </summary>
        /// <param name="faction_id">principal's faction</param>
        /// <param name="principal_id">principal from which to extract field data</param>
        /// <param name="term_id">term to cross reference visible field data</param>
        public Task<ListResult<ProfileField>> GetDataTermManagerAsync(Guid faction_id, Guid principal_id, Guid term_id)
        {
            // The term route adds one more segment to the manager route, narrowing the fields to
            // those the term makes visible.
            var request = new RestRequestEx(Method.GET) { Resource = "principals/{faction_id}/get_data/{principal_id}/{term_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddUrlSegment("term_id", term_id.ToString());
            return Sdk.ExecuteAsync<ListResult<ProfileField>>(request);
        }

        /// <summary>
        /// Saves collected data onto a principal's profile fields
        /// </summary>
        /// <param name="input">fields to store in profile</param>
        public Task<ActionResult> UpdateData(Guid faction_id, PrincipalFieldDataInput input)
        {
            // The principal being updated comes from the body; only the faction goes in the path.
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{faction_id}/update_data" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Requests a friendship with a <see cref="Principal"/> through its profile link
        /// </summary>
        /// <param name="faction_id">faction principal is owning principal from which friend request originates</param>
        /// <param name="input">condition for request, message and principal</param>
        public Task<ActionResult> RequestFriendAsync(Guid faction_id, PrincipalFriendRequestInput input)
        {
            var request = new RestRequestEx(Method.POST) { Resource = "principals/{faction_id}/friendrequest" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// update principal information
        /// </summary>
        /// <param name="principal">principal's informatio: fields to update info: profile</param>
        public Task<ItemResult<Principal>> UpdatePrincipalInfoAsync(Guid principal_id, PrincipalInput principal)
        {
            // This is the only PUT here; the principal id in the path and the body together make
            // up the update.
            var request = new RestRequestEx(Method.PUT) { Resource = "principals/{principal_id}/info" };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddJsonBody(principal);
            return Sdk.ExecuteAsync<ItemResult<Principal>>(request);
        }

        /// <summary>
        /// Builds the url of the principals excel export
        /// </summary>
        /// <param name="faction_id"> the id of the faction</param>
        public string GenerateExportExcel(Guid faction_id)
        {
            // This builds a link without sending a request, and no auth header is attached;
            // BaseUrl is assumed to have no trailing slash, as the path adds a leading "/". A Guid
            // renders as "d" format with hyphens.
            return Sdk.BaseUrl + $"/principals/{faction_id}/export_excel";
        }
    }
}
