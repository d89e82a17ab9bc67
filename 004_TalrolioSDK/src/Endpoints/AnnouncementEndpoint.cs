using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Wraps the announcements resource of the remote service. Every method builds one
    /// RestRequestEx and hands it to Sdk.ExecuteAsync, so sending, authentication and result
    /// parsing all live outside this class.
    /// </summary>
    public class AnnouncementEndpoint : EndpointBase
    {
        /// <summary>
        /// The TalrolioSDK instance is passed to EndpointBase, and the methods reach it later through
        /// the Sdk property.
        /// </summary>
        public AnnouncementEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Find a single Announcement by ID
        /// </summary>
        /// <param name="announcement_id">Announcement ID</param>
        /// <returns>ItemResult&lt;Announcement&gt;</returns>
        public Task<ItemResult<Announcement>> GetAnnouncementAsync(Guid announcement_id)
        {
            var request = new RestRequestEx(Method.GET);

            // The braces mark a placeholder. RestSharp swaps it for the URL segment that has the
            // same name, so the name here and the name in AddUrlSegment must match exactly, or the
            // literal braces get sent.
            request.Resource = "announcements/{announcement_id}";

            // A Guid cannot be null, but Guid.Empty still formats as an all-zero id and is sent as
            // given. The default "D" format gives 36 characters with hyphens.
            request.AddUrlSegment("announcement_id", announcement_id.ToString());

            // No await here. The task is returned directly, so any failure shows up when the
            // caller awaits it, not inside this method.
            return Sdk.ExecuteAsync<ItemResult<Announcement>>(request);
        }

        /// <summary>
        /// Find a set of Announcements by Account ID
        /// </summary>
        /// <param name="account_id">Account ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;Announcement&gt;</returns>
        public Task<ListResult<Announcement>> GetAnnouncementByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // The route is fixed text followed by the account id as a path segment. The paging and
            // sort values go in as query string parameters on a GET.
            request.Resource = "announcements/by_account/{account_id}";

            request.AddUrlSegment("account_id", account_id.ToString());
            // skip and take together choose a page. For example, skip = 20 with take = 10 asks for
            // records 21 to 30 in the chosen order. Neither value is checked here, so zero or
            // negative numbers go to the server unchanged.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // With the default empty string, order_by is still sent as a parameter. Any ordering
            // that results is decided by the server.
            request.AddParameter("order_by", order_by);
            // The bool is sent as a string, which RestSharp produces with ToString, giving "True"
            // or "False".
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Announcement>>(request);
        }

        /// <summary>
        /// Find a set of Announcements by Faction ID
        /// </summary>
        /// <param name="faction_id">Source Faction ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;Announcement&gt;</returns>
        public Task<ListResult<Announcement>> GetAnnouncementByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // The same paging, sorting and direction parameters as the by-account query, but keyed
            // by faction id.
            request.Resource = "announcements/by_faction/{faction_id}";

            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Announcement>>(request);
        }

        /// <summary>
        /// Find a set of Announcements by Group ID
        /// </summary>
        /// <param name="group_id">Group ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;Announcement&gt;</returns>
        public Task<ListResult<Announcement>> GetAnnouncementByGroupAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // Returns announcements tied to the given group. by_groupignore further down uses the
            // same parameter name for a different route.
            request.Resource = "announcements/by_group/{group_id}";

            request.AddUrlSegment("group_id", group_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Announcement>>(request);
        }

        /// <summary>
        /// Find a set of Announcements by Term ID
        /// </summary>
        /// <param name="term_id">Term ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;Announcement&gt;</returns>
        public Task<ListResult<Announcement>> GetAnnouncementByTermAsync(Guid term_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // Term-scoped listing, with paging parameters identical to the other by_ queries.
            request.Resource = "announcements/by_term/{term_id}";

            request.AddUrlSegment("term_id", term_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Announcement>>(request);
        }

        /// <summary>
        /// Find a set of Announcements by Groups Im Not In
        /// </summary>
        /// <param name="group_id">Group ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;Announcement&gt;</returns>
        public Task<ListResult<Announcement>> GetAnnouncementByGroupIgnoreAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // Calls a separate route whose summary describes it as groups the user is not in. The
            // group id in the path goes through the same placeholder replacement as by_group.
            request.Resource = "announcements/by_groupignore/{group_id}";

            request.AddUrlSegment("group_id", group_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Announcement>>(request);
        }

        /// <summary>
        /// Find a set of Announcements by Occasion ID
        /// </summary>
        /// <param name="occasion_id">Occasion ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;Announcement&gt;</returns>
        public Task<ListResult<Announcement>> GetAnnouncementByOccasionAsync(Guid occasion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // Occasion-scoped listing with the same paging contract.
            request.Resource = "announcements/by_occasion/{occasion_id}";

            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Announcement>>(request);
        }

        /// <summary>
        /// Find a set of Announcements by Bulletin ID
        /// </summary>
        /// <param name="bulletin_id">Bulletin ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;Announcement&gt;</returns>
        public Task<ListResult<Announcement>> GetAnnouncementByBulletinAsync(Guid bulletin_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // Bulletin-scoped listing with the same paging contract.
            request.Resource = "announcements/by_bulletin/{bulletin_id}";

            request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Announcement>>(request);
        }

        /// <summary>
        /// Creates an announcement by POSTing the whole object to the collection route. No id goes
        /// in the path, so any id the new record ends up with comes from the server response.
        /// </summary>
        public Task<ItemResult<Announcement>> CreateAnnouncementAsync(Announcement announcement)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "announcements";

            // The object is serialized into the request body as JSON. Which fields are written
            // depends on the serializer that RestRequestEx sets up.
            request.AddJsonBody(announcement);

            return Sdk.ExecuteAsync<ItemResult<Announcement>>(request);
        }

        /// <summary>
        /// Update an Announcement
        /// </summary>
        /// <param name="announcement_id">Announcement ID</param>
        /// <param name="announcement">Data</param>
        /// <returns>ItemResult&lt;Announcement&gt;</returns>
        public Task<ItemResult<Announcement>> UpdateAnnouncementAsync(Guid announcement_id, Announcement announcement)
        {
            // Full replacement through PUT. The id in the path picks the record, and the body
            // carries the new data.
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "announcements/{announcement_id}";

            // The target comes from the path id, not from any id field inside the body, so the two
            // can disagree.
            request.AddUrlSegment("announcement_id", announcement_id.ToString());

            request.AddJsonBody(announcement);

            return Sdk.ExecuteAsync<ItemResult<Announcement>>(request);
        }

        /// <summary>
        /// Delete an Announcement
        /// </summary>
        /// <param name="announcement_id">Announcement ID</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeleteAnnouncementAsync(Guid announcement_id)
        {
            // The result carries no item, only an ActionResult that reports the outcome.
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "announcements/{announcement_id}";

            request.AddUrlSegment("announcement_id", announcement_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
