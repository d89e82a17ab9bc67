/*
 * Exposes pin category, pin, plan, plan seat type and prediction resources of a REST API as typed
 * asynchronous calls. Each endpoint class takes a TalrolioSDK instance and hands it to
 * EndpointBase. Every method follows the same path: create a request with an HTTP verb, set a
 * resource template, fill its braced tokens with AddUrlSegment, attach query parameters or a JSON
 * body, then pass it to Sdk.ExecuteAsync typed as ItemResult, ListResult or ActionResult. No
 * method awaits or inspects the response, so sending, deserialization and error handling happen
 * inside the SDK. These classes declare no fields of their own, so their methods can be called in
 * any order.
 */
using System;
using System.Threading.Tasks;
using Suzy.SDK;
using RestSharp;


namespace Talrolio.SDK.Endpoints
{
    #region PinCategory

    /// <summary>
    /// PinCategory
    /// </summary> 
    public class PinCategoryEndpoint : EndpointBase
    {
        /// <summary>
        /// The SDK instance is only forwarded to EndpointBase. Every method below sends its request
        /// through the base class's Sdk member.
        /// </summary>
        public PinCategoryEndpoint(TalrolioSDK api) : base(api)
        {

        }

        /// <summary>
        /// Get PinCategory
        /// </summary>
        public Task<ItemResult<Models.PinCategory>> GetPinCategoryAsync(Guid pin_category_id)
        {
            // Because the method is not marked async, it returns the SDK's task directly. Anything
            // thrown while the request is being built reaches the caller at the call itself, not
            // through the task.
            var request = new RestRequestEx(Method.GET);
            // The braced token is a placeholder. It is filled in only if AddUrlSegment is called
            // with exactly the same name.
            request.Resource = "pincategorys/{pin_category_id}";
            // Guid.ToString() uses the default hyphenated 36-character form, so a single GUID
            // fills the whole path segment.
            request.AddUrlSegment("pin_category_id", pin_category_id.ToString());

            // Single-item reads are typed as ItemResult, and list reads below are typed as
            // ListResult. The type argument must match the shape the server returns for this
            // route.
            return Sdk.ExecuteAsync<ItemResult<Models.PinCategory>>(request);
        }
        /// <summary>
        /// Find PinCategorys
        /// </summary>
        public Task<ListResult<Models.PinCategory>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null)
        {
            // Plain list query with no path tokens. In a GET request these parameters describe the
            // query rather than a body.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pincategorys";
            // Nothing here rejects negative or very large skip and take values; they are forwarded
            // as given. With the defaults of skip 0 and take 10, the request asks for the first
            // ten records.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // faction_id is nullable and is added unconditionally, just like the empty-string
            // defaults for keyword and order_by. Whether null or empty values narrow the results
            // is up to the client and the server, not this method.
            request.AddParameter("faction_id", faction_id);

            // In this Find overload keyword comes before order_by in the signature, but in the
            // by-faction method it comes last. Positional callers switching between the two must
            // reorder their arguments.
            return Sdk.ExecuteAsync<ListResult<Models.PinCategory>>(request);
        }
        
        /// <summary>
        /// Get PinCategory By Faction
        /// </summary>
        public Task<ListResult<Models.PinCategory>> GetPinCategoryByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            // Same filter as Find with faction_id, except the faction is a required path segment
            // rather than an optional query value.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pincategorys/by_faction/{faction_id}";
            // The faction GUID is mandatory here. Guid.Empty would still be formatted into the
            // path as all zeros and sent.
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Models.PinCategory>>(request);
        }
        
        /// <summary>
        /// Create PinCategory
        /// </summary>
        public Task<ItemResult<Models.PinCategory>> CreatePinCategoryAsync(Models.PinCategory pincategory)
        {
            // Create posts the whole model. The result wraps the server's version of the new item,
            // for example with any identifier the server assigns.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "pincategorys";
            // AddJsonBody serializes the model as the JSON request body, so every property the
            // serializer emits is sent, including unset defaults.
            request.AddJsonBody(pincategory);

            return Sdk.ExecuteAsync<ItemResult<Models.PinCategory>>(request);
        }
        /// <summary>
        /// Update PinCategory
        /// </summary>
        public Task<ItemResult<Models.PinCategory>> UpdatePinCategoryAsync(Guid pin_category_id, Models.PinCategory pincategory)
        {
            // Update needs the id in the path and the model in the body. The client does not
            // compare pin_category_id with any id inside the model.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "pincategorys/{pin_category_id}";
            request.AddUrlSegment("pin_category_id", pin_category_id.ToString());
            // The body is the full model, sent with PUT, not a partial patch of selected fields.
            request.AddJsonBody(pincategory);

            return Sdk.ExecuteAsync<ItemResult<Models.PinCategory>>(request);
        }
        /// <summary>
        /// Delete PinCategory
        /// </summary>
        public Task<ActionResult> DeletePinCategoryAsync(Guid pin_category_id)
        {
            // Delete sends no body and expects only an ActionResult, not the removed item.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "pincategorys/{pin_category_id}";
            request.AddUrlSegment("pin_category_id", pin_category_id.ToString());

            // ActionResult carries whatever outcome the server reports. A failed delete has to be
            // detected from this result or from the SDK's own error handling.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
    #endregion
    #region Pin

    /// <summary>
    /// Pin
    /// </summary> 
    public class PinEndpoint : EndpointBase
    {
        /// <summary>
        /// Follows the same pattern as PinCategoryEndpoint: it forwards the SDK to the base and
        /// keeps no state.
        /// </summary>
        public PinEndpoint(TalrolioSDK api) : base(api)
        {

        }

        /// <summary>
        /// Get Pin
        /// </summary>
        public Task<ItemResult<Models.Pin>> GetPinAsync(Guid pin_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pins/{pin_id}";
            request.AddUrlSegment("pin_id", pin_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.Pin>>(request);
        }
        /// <summary>
        /// Find Pins
        /// </summary>
        public Task<ListResult<Models.Pin>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? pin_category_id = null, Guid? bulletin_id = null, Guid? form_id = null, Guid? feed_item_id = null)
        {
            // Find can combine up to four optional parent filters in one query string. The
            // dedicated by-parent methods below each take exactly one of them as a path segment.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pins";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Each nullable GUID filter is always added, even when null. This keeps the parameter
            // list identical on every call.
            request.AddParameter("pin_category_id", pin_category_id);
            request.AddParameter("bulletin_id", bulletin_id);
            request.AddParameter("form_id", form_id);
            request.AddParameter("feed_item_id", feed_item_id);

            return Sdk.ExecuteAsync<ListResult<Models.Pin>>(request);
        }
        
        /// <summary>
        /// Get Pin By Pincategory
        /// </summary>
        public Task<ListResult<Models.Pin>> GetPinByPinCategoryAsync(Guid pin_category_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            // The path segment reads by_pincategory, with no underscore inside the resource name.
            // Literal paths must match the server routes exactly.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pins/by_pincategory/{pin_category_id}";
            request.AddUrlSegment("pin_category_id", pin_category_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Models.Pin>>(request);
        }
        
        /// <summary>
        /// Get Pin By Bulletin
        /// </summary>
        public Task<ListResult<Models.Pin>> GetPinByBulletinAsync(Guid bulletin_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            // Same list contract as the other by-parent reads, keyed by bulletin_id in the path.
            // Paging and sorting are passed as query parameters.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pins/by_bulletin/{bulletin_id}";
            request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Models.Pin>>(request);
        }
        
        /// <summary>
        /// Get Pin By Form
        /// </summary>
        public Task<ListResult<Models.Pin>> GetPinByFormAsync(Guid form_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            // Keyed by form_id in the path. keyword is the last optional argument here, not the
            // third as in Find.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pins/by_form/{form_id}";
            request.AddUrlSegment("form_id", form_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Models.Pin>>(request);
        }
        
        /// <summary>
        /// Get Pin By FeedItem
        /// </summary>
        public Task<ListResult<Models.Pin>> GetPinByFeedItemAsync(Guid feed_item_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            // The path token and the AddUrlSegment name are both feed_item_id. Renaming one
            // without the other would leave the placeholder unfilled.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pins/by_feeditem/{feed_item_id}";
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Models.Pin>>(request);
        }
        
        /// <summary>
        /// Create Pin
        /// </summary>
        public Task<ItemResult<Models.Pin>> CreatePinAsync(Models.Pin pin)
        {
            // Posts the pin as JSON to the collection route. The id used to fetch, update or
            // delete it later comes from the returned ItemResult.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "pins";
            request.AddJsonBody(pin);

            return Sdk.ExecuteAsync<ItemResult<Models.Pin>>(request);
        }
        /// <summary>
        /// Update Pin
        /// </summary>
        public Task<ItemResult<Models.Pin>> UpdatePinAsync(Guid pin_id, Models.Pin pin)
        {
            // The path id determines which pin is replaced. The body is serialized separately and
            // can carry a different id without the client noticing.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "pins/{pin_id}";
            request.AddUrlSegment("pin_id", pin_id.ToString());
            request.AddJsonBody(pin);

            return Sdk.ExecuteAsync<ItemResult<Models.Pin>>(request);
        }
        /// <summary>
        /// Delete Pin
        /// </summary>
        public Task<ActionResult> DeletePinAsync(Guid pin_id)
        {
            // The delete route shares its path template with the get and update routes; only the
            // HTTP verb differs.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "pins/{pin_id}";
            request.AddUrlSegment("pin_id", pin_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
    #endregion
    #region Plan

    /// <summary>
    /// Plan
    /// </summary> 
    public class PlanEndpoint : EndpointBase
    {
        /// <summary>
        /// Same construction as the other endpoints: the SDK goes to EndpointBase and this class
        /// adds no fields.
        /// </summary>
        public PlanEndpoint(TalrolioSDK api) : base(api)
        {

        }

        /// <summary>
        /// Get Plan
        /// </summary>
        public Task<ItemResult<Models.Plan>> GetPlanAsync(Guid plan_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "plans/{plan_id}";
            request.AddUrlSegment("plan_id", plan_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.Plan>>(request);
        }
        /// <summary>
        /// Find Plans
        /// </summary>
        public Task<ListResult<Models.Plan>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, bool? visible = null)
        {
            // Plan lists add a nullable visible filter on top of the shared paging, sorting and
            // keyword parameters.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "plans";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            // visible is bool?, so callers can leave it null instead of forcing true or false. It
            // is added to the request either way.
            request.AddParameter("visible", visible);

            return Sdk.ExecuteAsync<ListResult<Models.Plan>>(request);
        }
        
        /// <summary>
        /// Get Plan By Faction
        /// </summary>
        public Task<ListResult<Models.Plan>> GetPlanByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? visible = null)
        {
            // The by-faction variant also accepts visible, placed after keyword at the end of the
            // signature.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "plans/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // As in Find, visible is forwarded even when null.
            request.AddParameter("visible", visible);

            return Sdk.ExecuteAsync<ListResult<Models.Plan>>(request);
        }
        
        /// <summary>
        /// Create Plan
        /// </summary>
        public Task<ItemResult<Models.Plan>> CreatePlanAsync(Models.Plan plan)
        {
            // Creates a plan from the serialized model. Priority is changed through the separate
            // UpdatePlanPriorityAsync route, not by this body.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "plans";
            request.AddJsonBody(plan);

            return Sdk.ExecuteAsync<ItemResult<Models.Plan>>(request);
        }
        /// <summary>
        /// Update Plan
        /// </summary>
        public Task<ItemResult<Models.Plan>> UpdatePlanAsync(Guid plan_id, Models.Plan plan)
        {
            // Full replacement of the plan by id using PUT with a JSON body.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "plans/{plan_id}";
            request.AddUrlSegment("plan_id", plan_id.ToString());
            request.AddJsonBody(plan);

            return Sdk.ExecuteAsync<ItemResult<Models.Plan>>(request);
        }
        /// <summary>
        /// Update Plan Priority
        /// </summary>
        public Task<ActionResult> UpdatePlanPriorityAsync(Guid plan_id, int priority)
        {
            // Priority changes use POST with both values in the path and no body. The call returns
            // only an ActionResult, not the updated plan.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "plans/{plan_id}/update_priority/{priority}";
            request.AddUrlSegment("plan_id", plan_id.ToString());
            // int.ToString() turns the priority into a path segment, for example 3 gives
            // plans/{id}/update_priority/3. Negative values are not rejected here.
            request.AddUrlSegment("priority", priority.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// Delete Plan
        /// </summary>
        public Task<ActionResult> DeletePlanAsync(Guid plan_id)
        {
            // Deletes the plan by id and returns only the server's outcome.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "plans/{plan_id}";
            request.AddUrlSegment("plan_id", plan_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
    #endregion
    #region PlanSeatType

    /// <summary>
    /// PlanSeatType
    /// </summary> 
    public class PlanSeatTypeEndpoint : EndpointBase
    {
        /// <summary>
        /// Seat-type links between plans and seat types have no Find method and no keyword
        /// parameter, only reads keyed by a parent id.
        /// </summary>
        public PlanSeatTypeEndpoint(TalrolioSDK api) : base(api)
        {

        }

        /// <summary>
        /// Get PlanSeatType
        /// </summary>
        public Task<ItemResult<Models.PlanSeatType>> GetPlanSeatTypeAsync(Guid plan_seat_type_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "planseattypes/{plan_seat_type_id}";
            request.AddUrlSegment("plan_seat_type_id", plan_seat_type_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.PlanSeatType>>(request);
        }
        
        /// <summary>
        /// Get PlanSeatType By Plan
        /// </summary>
        public Task<ListResult<Models.PlanSeatType>> GetPlanSeatTypeByPlanAsync(Guid plan_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // Lists the links for one plan. Only skip, take, order_by and descending are sent as
            // query parameters.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "planseattypes/by_plan/{plan_id}";
            request.AddUrlSegment("plan_id", plan_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Models.PlanSeatType>>(request);
        }
        
        /// <summary>
        /// Get PlanSeatType By SeatType
        /// </summary>
        public Task<ListResult<Models.PlanSeatType>> GetPlanSeatTypeBySeatTypeAsync(Guid seat_type_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // Mirrors the by-plan read but is keyed by seat_type_id in the path.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "planseattypes/by_seattype/{seat_type_id}";
            request.AddUrlSegment("seat_type_id", seat_type_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Models.PlanSeatType>>(request);
        }
        
        /// <summary>
        /// Create PlanSeatType
        /// </summary>
        public Task<ItemResult<Models.PlanSeatType>> CreatePlanSeatTypeAsync(Models.PlanSeatType planseattype)
        {
            // Creates a link from the serialized model; the parent ids must already be present in
            // that body.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "planseattypes";
            request.AddJsonBody(planseattype);

            return Sdk.ExecuteAsync<ItemResult<Models.PlanSeatType>>(request);
        }
        /// <summary>
        /// Update PlanSeatType
        /// </summary>
        public Task<ItemResult<Models.PlanSeatType>> UpdatePlanSeatTypeAsync(Guid plan_seat_type_id, Models.PlanSeatType planseattype)
        {
            // Replaces the link identified in the path with the JSON body.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "planseattypes/{plan_seat_type_id}";
            request.AddUrlSegment("plan_seat_type_id", plan_seat_type_id.ToString());
            request.AddJsonBody(planseattype);

            return Sdk.ExecuteAsync<ItemResult<Models.PlanSeatType>>(request);
        }
        /// <summary>
        /// Delete PlanSeatType
        /// </summary>
        public Task<ActionResult> DeletePlanSeatTypeAsync(Guid plan_seat_type_id)
        {
            // Removes the link by its own id, not by the plan or seat type it connects.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "planseattypes/{plan_seat_type_id}";
            request.AddUrlSegment("plan_seat_type_id", plan_seat_type_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
    #endregion
    #region Predictions
    /// <summary>
    /// Predictions
    /// </summary>
    public class PredictionsEndpoint : EndpointBase
    {

        /// <summary>
        /// Prediction calls are all scoped to a principal, and two of them write reactions rather
        /// than reading data.
        /// </summary>
        public PredictionsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Finds the predictions for the given principal
        /// </summary>
        public Task<ListResult<Models.Prediction>> FindForPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, int degrees = 1)
        {
            // The principal goes in the path. Paging and sorting are sent as query parameters
            // together with degrees.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "predictions/for_principal/{principal_id}";
            request.AddUrlSegment("principal_id", principal_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // degrees defaults to 1 and is forwarded as given. No range check is applied here.
            request.AddParameter("degrees", degrees);

            return Sdk.ExecuteAsync<ListResult<Models.Prediction>>(request);
        }


        /// <summary>
        /// Gets the given prediction for the given principal
        /// </summary>
        public Task<ItemResult<Models.Prediction>> GetPredictionTargetAsync(Guid principal_id, Guid prediction_id)
        {
            // The argument order is principal first and prediction second, which is the reverse of
            // SetFavorite and SetRevealed. Both are GUIDs, so a swapped call still compiles.
            var request = new RestRequestEx(Method.GET);
            // In the path the prediction comes before the principal, which is the opposite of the
            // argument order. The named segments keep each value in the right place.
            request.Resource = "predictions/{prediction_id}/for_principal/{principal_id}";
            request.AddUrlSegment("prediction_id", prediction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.Prediction>>(request);
        }


        /// <summary>
        /// Sets the given prediction as a favorite or unfavorite for the given principal
        /// </summary>
        public Task<ItemResult<Models.PredictionReaction>> SetFavorite(Guid prediction_id, Guid principal_id, bool favorite)
        {
            // Favorite state is set entirely through the path using POST, with no body. The
            // response is the resulting PredictionReaction.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "predictions/set_favorite/{prediction_id}/{principal_id}/{favorite}";
            request.AddUrlSegment("prediction_id", prediction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            // bool.ToString() yields "True" or "False" with a capital letter, so favorite true
            // gives .../set_favorite/{prediction}/{principal}/True.
            request.AddUrlSegment("favorite", favorite.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.PredictionReaction>>(request);
        }


        /// <summary>
        /// Marks the given prediction as revealed for the given principal
        /// </summary>
        public Task<ItemResult<Models.PredictionReaction>> SetRevealed(Guid prediction_id, Guid principal_id)
        {
            // Revealing takes no flag, so this route only marks a prediction as revealed; nothing
            // here undoes it. It also returns the PredictionReaction.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "predictions/set_revealed/{prediction_id}/{principal_id}";
            request.AddUrlSegment("prediction_id", prediction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.PredictionReaction>>(request);
        }
    }
    #endregion
}
