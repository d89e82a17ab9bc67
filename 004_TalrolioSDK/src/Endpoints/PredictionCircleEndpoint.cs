namespace Talrolio.SDK.Endpoints
{
    using System;
    using Talrolio.SDK.Models;
    using System.Threading.Tasks;
    using RestSharp;


    /// <summary>
    /// Each method builds one RestRequestEx and hands it to Sdk.ExecuteAsync. Base URL,
    /// authorization and deserialization are left to the shared Sdk.
    /// </summary>
    public class PredictionCircleEndpoint : EndpointBase
    {
        public PredictionCircleEndpoint(TalrolioSDK api)
           : base(api)
        {
        }

        /// <summary>
        /// /predictioncircles/{prediction_circle_id}
        /// </summary>
        /// <param name="prediction_circle_id">required: PredictionCircleID to retrieve</param>
        /// <returns>ItemResult&lt;PredictionCircle&gt;</returns>
        public Task<ItemResult<PredictionCircle>> GetPredictionCircleAsync(Guid prediction_circle_id)
        {
            // The "{prediction_circle_id}" token in Resource must match the name given to
            // AddUrlSegment exactly. If one is renamed without the other, the placeholder is not
            // filled.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictioncircles/{prediction_circle_id}"
            };
			// Guid.ToString() uses the default hyphenated 36-character form, so the path never
			// carries braces or an empty segment.
			request.AddUrlSegment("prediction_circle_id", prediction_circle_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PredictionCircle>>(request);
        }

        /// <summary>
        /// /predictioncircles/by_prediction/{prediction_id}
        /// </summary>
        /// <param name="prediction_id">required: PredictionID for which to retrieve PredictionCircles</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PredictionCircle&gt;</returns>
        public Task<ListResult<PredictionCircle>> GetPredictionCircleByPredictionAsync(Guid prediction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // skip and take page through the list. For example, skip 20 with take 10 asks for
            // entries 21 to 30 of the sorted result.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictioncircles/by_prediction/{prediction_id}"
            };
			request.AddUrlSegment("prediction_id", prediction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// The empty default for order_by is still sent as a parameter, so the server's own
			// default ordering decides the order.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PredictionCircle>>(request);
        }

        /// <summary>
        /// /predictioncircles/by_circle/{circle_id}
        /// </summary>
        /// <param name="circle_id">required: CircleID for which to retrieve PredictionCircles</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PredictionCircle&gt;</returns>
        public Task<ListResult<PredictionCircle>> GetPredictionCircleByCircleAsync(Guid circle_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictioncircles/by_circle/{circle_id}"
            };
			request.AddUrlSegment("circle_id", circle_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PredictionCircle>>(request);
        }

        /// <summary>
        /// /predictioncircles
        /// </summary>
        /// <param name="predictioncircle">object to create</param>
        /// <returns>ItemResult&lt;PredictionCircle&gt;</returns>
        public Task<ItemResult<PredictionCircle>> CreatePredictionCircleAsync(PredictionCircle predictioncircle)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "predictioncircles"
            };
            // The whole object is serialized as the JSON body, so every property it holds goes to
            // the server.
            request.AddJsonBody(predictioncircle);
            return Sdk.ExecuteAsync<ItemResult<PredictionCircle>>(request);
        }

        /// <summary>
        /// /predictioncircles/{prediction_circle_id}
        /// </summary>
        /// <param name="prediction_circle_id">required: PredictionCircleID to update</param>
        /// <param name="predictioncircle">object to update</param>
        /// <returns>ItemResult&lt;PredictionCircle&gt;</returns>
        public Task<ItemResult<PredictionCircle>> UpdatePredictionCircleAsync(Guid prediction_circle_id, PredictionCircle predictioncircle)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "predictioncircles/{prediction_circle_id}"
            };
			// The id is sent in the path, and the object is sent in the body as well. Nothing here
			// checks that the two refer to the same circle.
			request.AddUrlSegment("prediction_circle_id", prediction_circle_id.ToString());

            request.AddJsonBody(predictioncircle);
            return Sdk.ExecuteAsync<ItemResult<PredictionCircle>>(request);
        }

        /// <summary>
        /// /predictioncircles/{prediction_circle_id}
        /// </summary>
        /// <param name="prediction_circle_id">required: PredictionCircleID to delete</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeletePredictionCircleAsync(Guid prediction_circle_id)
        {
            // The reply is read as an ActionResult with no item, so there is no deleted object to
            // return.
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "predictioncircles/{prediction_circle_id}"
            };
			request.AddUrlSegment("prediction_circle_id", prediction_circle_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
