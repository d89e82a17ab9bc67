namespace Talrolio.SDK.Endpoints
{
    using System;
    using Talrolio.SDK.Models;
    using System.Threading.Tasks;
    using RestSharp;


    public class PredictionReactionEndpoint : EndpointBase
    {
        public PredictionReactionEndpoint(TalrolioSDK api)
           : base(api)
        {
        }

        /// <summary>
        /// /predictionreactions/{prediction_reaction_id}
        /// </summary>
        /// <param name="prediction_reaction_id">required: PredictionReactionID to retrieve</param>
        /// <returns>ItemResult&lt;PredictionReaction&gt;</returns>
        public Task<ItemResult<PredictionReaction>> GetPredictionReactionAsync(Guid prediction_reaction_id)
        {
            // The name "prediction_reaction_id" appears in both the Resource template and
            // AddUrlSegment; both must be changed together.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictionreactions/{prediction_reaction_id}"
            };
			request.AddUrlSegment("prediction_reaction_id", prediction_reaction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PredictionReaction>>(request);
        }

        /// <summary>
        /// /predictionreactions/by_prediction/{prediction_id}
        /// </summary>
        /// <param name="prediction_id">required: PredictionID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PredictionReaction&gt;</returns>
        public Task<ListResult<PredictionReaction>> GetPredictionReactionByPredictionAsync(Guid prediction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This lists the reactions to one prediction. skip 0 with take 10 returns at most the
            // first 10.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictionreactions/by_prediction/{prediction_id}"
            };
			request.AddUrlSegment("prediction_id", prediction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PredictionReaction>>(request);
        }

        /// <summary>
        /// /predictionreactions/by_principal/{principal_id}
        /// </summary>
        /// <param name="principal_id">required: PrincipalID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PredictionReaction&gt;</returns>
        public Task<ListResult<PredictionReaction>> GetPredictionReactionByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This is the same paging contract as listing by prediction, keyed by the principal
            // who reacted instead.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictionreactions/by_principal/{principal_id}"
            };
			request.AddUrlSegment("principal_id", principal_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PredictionReaction>>(request);
        }

        /// <summary>
        /// /predictionreactions
        /// </summary>
        /// <param name="predictionreaction">object to create</param>
        /// <returns>ItemResult&lt;PredictionReaction&gt;</returns>
        public Task<ItemResult<PredictionReaction>> CreatePredictionReactionAsync(PredictionReaction predictionreaction)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "predictionreactions"
            };
            // The reaction object becomes the JSON body, and the created record comes back as an
            // ItemResult.
            request.AddJsonBody(predictionreaction);
            return Sdk.ExecuteAsync<ItemResult<PredictionReaction>>(request);
        }

        /// <summary>
        /// /predictionreactions/{prediction_reaction_id}
        /// </summary>
        /// <param name="prediction_reaction_id">required: PredictionReactionID to update</param>
        /// <param name="predictionreaction">object to update</param>
        /// <returns>ItemResult&lt;PredictionReaction&gt;</returns>
        public Task<ItemResult<PredictionReaction>> UpdatePredictionReactionAsync(Guid prediction_reaction_id, PredictionReaction predictionreaction)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "predictionreactions/{prediction_reaction_id}"
            };
			// The id in the path picks which reaction is replaced. The serialized object follows
			// as the body.
			request.AddUrlSegment("prediction_reaction_id", prediction_reaction_id.ToString());

            request.AddJsonBody(predictionreaction);
            return Sdk.ExecuteAsync<ItemResult<PredictionReaction>>(request);
        }

        /// <summary>
        /// /predictionreactions/{prediction_reaction_id}
        /// </summary>
        /// <param name="prediction_reaction_id">required: PredictionReactionID to delete</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeletePredictionReactionAsync(Guid prediction_reaction_id)
        {
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "predictionreactions/{prediction_reaction_id}"
            };
			// Only the id travels with a delete; there is no body.
			request.AddUrlSegment("prediction_reaction_id", prediction_reaction_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
