namespace Talrolio.SDK.Endpoints
{
    using System;
    using Talrolio.SDK.Models;
    using System.Threading.Tasks;
    using RestSharp;


    public class PredictionTargetEndpoint : EndpointBase
    {
        public PredictionTargetEndpoint(TalrolioSDK api)
           : base(api)
        {
        }

        /// <summary>
        /// /predictiontargets/{prediction_target_id}
        /// </summary>
        /// <param name="prediction_target_id">required: PredictionTargetID to retrieve</param>
        /// <returns>ItemResult&lt;PredictionTarget&gt;</returns>
        public Task<ItemResult<PredictionTarget>> GetPredictionTargetAsync(Guid prediction_target_id)
        {
            // The path token "{prediction_target_id}" is filled from the Guid in its default
            // hyphenated form.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictiontargets/{prediction_target_id}"
            };
			request.AddUrlSegment("prediction_target_id", prediction_target_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PredictionTarget>>(request);
        }

        /// <summary>
        /// /predictiontargets/by_prediction/{prediction_id}
        /// </summary>
        /// <param name="prediction_id">required: PredictionID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PredictionTarget&gt;</returns>
        public Task<ListResult<PredictionTarget>> GetPredictionTargetByPredictionAsync(Guid prediction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This lists targets for one prediction. For example, skip 10 with take 10 returns the
            // second page.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictiontargets/by_prediction/{prediction_id}"
            };
			request.AddUrlSegment("prediction_id", prediction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PredictionTarget>>(request);
        }

        /// <summary>
        /// /predictiontargets/by_principalright/{principal_id}
        /// </summary>
        /// <param name="principal_id">required: PrincipalID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PredictionTarget&gt;</returns>
        public Task<ListResult<PredictionTarget>> GetPredictionTargetByPrincipalRightAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // The route segment is "by_principalright", and the method name mirrors it. Both the
            // route and the AddUrlSegment name must stay in step.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictiontargets/by_principalright/{principal_id}"
            };
			request.AddUrlSegment("principal_id", principal_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PredictionTarget>>(request);
        }

        /// <summary>
        /// /predictiontargets
        /// </summary>
        /// <param name="predictiontarget">object to create</param>
        /// <returns>ItemResult&lt;PredictionTarget&gt;</returns>
        public Task<ItemResult<PredictionTarget>> CreatePredictionTargetAsync(PredictionTarget predictiontarget)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "predictiontargets"
            };
            // The target object is serialized whole as the request body.
            request.AddJsonBody(predictiontarget);
            return Sdk.ExecuteAsync<ItemResult<PredictionTarget>>(request);
        }

        /// <summary>
        /// /predictiontargets/{prediction_target_id}
        /// </summary>
        /// <param name="prediction_target_id">required: PredictionTargetID to update</param>
        /// <param name="predictiontarget">object to update</param>
        /// <returns>ItemResult&lt;PredictionTarget&gt;</returns>
        public Task<ItemResult<PredictionTarget>> UpdatePredictionTargetAsync(Guid prediction_target_id, PredictionTarget predictiontarget)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "predictiontargets/{prediction_target_id}"
            };
			// The path id picks which target is updated. The body is the replacement content.
			request.AddUrlSegment("prediction_target_id", prediction_target_id.ToString());

            request.AddJsonBody(predictiontarget);
            return Sdk.ExecuteAsync<ItemResult<PredictionTarget>>(request);
        }

        /// <summary>
        /// /predictiontargets/{prediction_target_id}
        /// </summary>
        /// <param name="prediction_target_id">required: PredictionTargetID to delete</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeletePredictionTargetAsync(Guid prediction_target_id)
        {
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "predictiontargets/{prediction_target_id}"
            };
			// The reply is an ActionResult, not the removed target.
			request.AddUrlSegment("prediction_target_id", prediction_target_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
