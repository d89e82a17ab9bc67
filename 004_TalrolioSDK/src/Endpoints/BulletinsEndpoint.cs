/*
 * Turns the service's bulletin routes into typed C# calls. Each method builds one RestRequestEx
 * and fills the {name} placeholders in its Resource path with AddUrlSegment values of the same
 * name. It then adds query values with AddParameter, or a JSON body with AddJsonBody, and returns
 * the task from Sdk.ExecuteAsync for the result type it expects: ListResult for lists, ItemResult
 * for one item, and ActionResult for a change of state. No method awaits or keeps state of its
 * own, so whatever Sdk does with a request applies alike to every call here.
 */
using System;
using RestSharp;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
	/// <summary>
	/// Has no fields of its own; the TalrolioSDK passed to the constructor goes to EndpointBase,
	/// and every method reaches the service through the inherited Sdk.
	/// </summary>
	public class BulletinsEndpoint : EndpointBase
	{
		public BulletinsEndpoint(TalrolioSDK api)
			: base(api)
		{
		}

        /// <summary>
        /// Lists bulletins for one faction and term; both Guids go into the path in their default
        /// hyphenated form. All nine filter and paging values are added to the GET query even when
        /// left at their defaults. A call with only the three required arguments therefore still
        /// sends stack=-1, skip=0, take=10, empty keyword and order_by, and false for descending
        /// and sticky.
        /// </summary>
        public Task<ListResult<Bulletin>> findByFactionTermAsync(System.Guid faction_id, System.Guid term_id, System.Boolean draft, System.Int32 stack = -1, System.Guid? bulletin_category_id = null, System.Int32 skip = 0, System.Int32 take = 10, System.String keyword = "", System.String order_by = "", System.Boolean descending = false, System.Boolean sticky = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/by_faction_term/{faction_id}/{term_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("term_id", term_id.ToString());
			// The order of these AddParameter calls does not matter, because each query value is
			// sent under its own name.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("keyword", keyword);
			request.AddParameter("bulletin_category_id", bulletin_category_id);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("draft", draft);
			request.AddParameter("stack", stack);
			request.AddParameter("sticky", sticky);
            return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}

        /// <summary>
        /// Keyed by faction rather than by bulletin, so a caller needs no bulletin id to fetch the
        /// one bulletin this route returns.
        /// </summary>
        public Task<ItemResult<Bulletin>> GetForSurveyIntroAsync(System.Guid faction_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/{faction_id}/survey/intro";
			request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Bulletin>>(request);
		}

        /// <summary>
        /// Same bulletin id as GetBulletinHelpAsync; only the last path segment, manager or help,
        /// picks which server route answers.
        /// </summary>
        public Task<ItemResult<Bulletin>> GetBulletinManagerAsync(System.Guid bulletin_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/{bulletin_id}/manager";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Bulletin>>(request);
		}

        public Task<ItemResult<Bulletin>> GetBulletinHelpAsync(System.Guid bulletin_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/{bulletin_id}/help";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Bulletin>>(request);
		}

        /// <summary>
        /// The result items are plain strings rather than model objects, so callers get no typed
        /// target records from this call.
        /// </summary>
        public Task<ListResult<string>> GetTargetsAsync(System.Guid bulletin_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/{bulletin_id}/targets";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
            return Sdk.ExecuteAsync<ListResult<string>>(request);
		}

        /// <summary>
        /// Sends the UploadedFile serialized as JSON in the request body, not as a multipart file
        /// part, and gets back the FactionAsset the service returns. The signature takes input
        /// before bulletin_id, while the path puts bulletin_id right after faction_id.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddPhotoForBulletinAsync(System.Guid faction_id, UploadedFile input, System.Guid bulletin_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/photo/{faction_id}/{bulletin_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
		}

		/// <summary>
		/// Same upload as AddPhotoForBulletinAsync, with term_id appended as a third path segment
		/// so the term manager route receives it.
		/// </summary>
		public Task<ItemResult<FactionAsset>> AddPhotoForBulletinTermManagerAsync(System.Guid faction_id, UploadedFile input, System.Guid bulletin_id, System.Guid term_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/photo/{faction_id}/{bulletin_id}/{term_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddUrlSegment("term_id", term_id.ToString());
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
		}

        /// <summary>
        /// Mirrors the photo upload under bulletins/video; the body is the same UploadedFile JSON
        /// and the result the same FactionAsset wrapper.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddVideoForBulletinAsync(System.Guid faction_id, UploadedFile input, System.Guid bulletin_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/video/{faction_id}/{bulletin_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
		}

		/// <summary>
		/// Video counterpart of AddPhotoForBulletinTermManagerAsync, with the same three path
		/// segments in the same order.
		/// </summary>
		public Task<ItemResult<FactionAsset>> AddVideoForBulletinTermManagerAsync(System.Guid faction_id, UploadedFile input, System.Guid bulletin_id, System.Guid term_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/video/{faction_id}/{bulletin_id}/{term_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddUrlSegment("term_id", term_id.ToString());
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
		}

        /// <summary>
        /// Posts the whole Bulletin as JSON and gets back a single integer inside ItemResult. The
        /// method itself stores nothing and only forwards what the service computes.
        /// </summary>
        public Task<ItemResult<int>> CalculateEstimateAsync(System.Guid faction_id, Bulletin bulletin)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/estimate/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddJsonBody(bulletin);
            return Sdk.ExecuteAsync<ItemResult<int>>(request);
		}

        /// <summary>
        /// Returns a Task although the name lacks Async. It has no keyword, sort or sticky filter;
        /// include_archived is required and always sent, and stack defaults to -1 as in the search
        /// methods.
        /// </summary>
        public Task<ListResult<Bulletin>> GetBulletinForFactionAccount(System.Guid faction_id, System.Boolean include_archived, System.Int32 stack = -1, System.Guid? bulletin_category_id = null, System.Int32 skip = 0, System.Int32 take = 10)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/for_account_faction/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("include_archived", include_archived);
			request.AddParameter("bulletin_category_id", bulletin_category_id);
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("stack", stack);
            return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}

        /// <summary>
        /// Sends only skip and take in the query; the favorites route suffix is the whole filter.
        /// </summary>
        public Task<ListResult<Bulletin>> GetBulletinByFactionFavoritesAsync(System.Guid faction_id, System.Int32 skip = 0, System.Int32 take = 10)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/by_faction/{faction_id}/favorites";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}

        /// <summary>
        /// Same shape as the favorites call, with the unread suffix choosing the list.
        /// </summary>
        public Task<ListResult<Bulletin>> GetBulletinByFactionUnreadAsync(System.Guid faction_id, System.Int32 skip = 0, System.Int32 take = 10)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/by_faction/{faction_id}/unread";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}

        /// <summary>
        /// Differs from the favorites and unread calls by the required include_archived flag, which
        /// is sent as a query value next to skip and take.
        /// </summary>
        public Task<ListResult<Bulletin>> GetBulletinByFactionImportantAsync(System.Guid faction_id, System.Boolean include_archived, System.Int32 skip = 0, System.Int32 take = 10)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/by_faction/{faction_id}/important";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("include_archived", include_archived);
            return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}

        /// <summary>
        /// Sends the same nine query values as findByFactionTermAsync, but the path has no term
        /// segment and ends in admin, so the search spans the whole faction.
        /// </summary>
        public Task<ListResult<Bulletin>> FindBulletinManagerAsync(System.Guid faction_id, System.Boolean draft, System.Int32 stack = -1, System.Guid? bulletin_category_id = null, System.Int32 skip = 0, System.Int32 take = 10, System.String keyword = "", System.String order_by = "", System.Boolean descending = false, System.Boolean sticky = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "bulletins/by_faction/{faction_id}/admin";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("keyword", keyword);
			request.AddParameter("bulletin_category_id", bulletin_category_id);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("draft", draft);
			request.AddParameter("stack", stack);
			request.AddParameter("sticky", sticky);
            return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}

        /// <summary>
        /// bool.ToString() yields "True" or "False", so archiving posts to
        /// bulletins/set_archived/&lt;bulletin guid&gt;/True. Segments are matched by name, so
        /// adding archived before bulletin_id changes nothing.
        /// </summary>
        public Task<ActionResult> SetArchived(System.Guid bulletin_id, System.Boolean archived)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/set_archived/{bulletin_id}/{archived}";
			request.AddUrlSegment("archived", archived.ToString());
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// Sets one per-bulletin flag through the path alone with no body; the same pattern repeats
        /// for viewed, call-to-action and dismissed below.
        /// </summary>
        public Task<ActionResult> SetFavorite(System.Guid bulletin_id, System.Boolean favorite)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/set_favorite/{bulletin_id}/{favorite}";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddUrlSegment("favorite", favorite.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        public Task<ActionResult> SetViewed(System.Guid bulletin_id, System.Boolean viewed)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/set_viewed/{bulletin_id}/{viewed}";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddUrlSegment("viewed", viewed.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// The route segment is set_cta and the flag travels under the name clicked, so both names
        /// must match the Resource template.
        /// </summary>
        public Task<ActionResult> SetCallToAction(System.Guid bulletin_id, System.Boolean clicked)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/set_cta/{bulletin_id}/{clicked}";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddUrlSegment("clicked", clicked.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        public Task<ActionResult> SetDismissed(System.Guid bulletin_id, System.Boolean dismissed)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/set_dismissed/{bulletin_id}/{dismissed}";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddUrlSegment("dismissed", dismissed.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// The only state setter with a body: the BulletinResponseInput is serialized as JSON,
        /// while the bulletin id stays in the path.
        /// </summary>
        public Task<ActionResult> SetResponse(System.Guid bulletin_id, BulletinResponseInput response)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/set_response/{bulletin_id}";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddJsonBody(response);
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// A POST with no body that returns the Form the service hands back for this bulletin.
        /// </summary>
        public Task<ItemResult<Form>> EnsureForm(System.Guid bulletin_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/{bulletin_id}/ensure_form";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Form>>(request);
		}

        /// <summary>
        /// Both ids go into the path and no body is sent; the caller gets only an ActionResult, not
        /// the package itself.
        /// </summary>
        public Task<ActionResult> EnsurePackage(System.Guid bulletin_id, System.Guid principal_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "bulletins/{bulletin_id}/ensure_package/{principal_id}";
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// Sits in this class but targets the remarks/ route. The id in the path and the Remark in
        /// the body are passed independently, and nothing here checks that they refer to the same
        /// remark.
        /// </summary>
        public Task<ItemResult<Remark>> UpdateRemarkTextAsync(System.Guid remark_id, Remark remark)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "remarks/{remark_id}/update_body";
			request.AddUrlSegment("remark_id", remark_id.ToString());
			request.AddJsonBody(remark);
            return Sdk.ExecuteAsync<ItemResult<Remark>>(request);
		}
	}
}
