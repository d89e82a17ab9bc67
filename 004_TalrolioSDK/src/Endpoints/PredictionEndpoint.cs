namespace Talrolio.SDK.Endpoints
{
    using System;
    using Talrolio.SDK.Models;
    using System.Threading.Tasks;
    using RestSharp;


    public class PredictionEndpoint : EndpointBase
    {
        public PredictionEndpoint(TalrolioSDK api)
           : base(api)
        {
        }

        /// <summary>
        /// /predictions/{prediction_id}
        /// </summary>
        /// <param name="prediction_id">required: PredictionID to retrieve</param>
        /// <returns>ItemResult&lt;Prediction&gt;</returns>
        public Task<ItemResult<Prediction>> GetPredictionAsync(Guid prediction_id)
        {
            // The path token and the AddUrlSegment name "prediction_id" must stay identical.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictions/{prediction_id}"
            };
			request.AddUrlSegment("prediction_id", prediction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Prediction>>(request);
        }

        /// <summary>
        /// /predictions/by_principal/{principal_id}
        /// </summary>
        /// <param name="principal_id">required: PrincipalID for which to retrieve Predictions</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;Prediction&gt;</returns>
        public Task<ListResult<Prediction>> GetPredictionByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This lists predictions owned by a principal. With the defaults, the first 10 entries
            // come back in unspecified order.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictions/by_principal/{principal_id}"
            };
			request.AddUrlSegment("principal_id", principal_id.ToString());
			// The four paging and sorting parameters are added the same way in every list method,
			// so a change to the paging contract has to be made in each one.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<Prediction>>(request);
        }

        /// <summary>
        /// /predictions/by_predictiontemplate/{prediction_template_id}
        /// </summary>
        /// <param name="prediction_template_id">required: PredictionTemplateID for which to retrieve Predictions</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;Prediction&gt;</returns>
        public Task<ListResult<Prediction>> GetPredictionByPredictionTemplateAsync(Guid prediction_template_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictions/by_predictiontemplate/{prediction_template_id}"
            };
			request.AddUrlSegment("prediction_template_id", prediction_template_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<Prediction>>(request);
        }

        /// <summary>
        /// /predictions
        /// </summary>
        /// <param name="prediction">object to create</param>
        /// <returns>ItemResult&lt;Prediction&gt;</returns>
        public Task<ItemResult<Prediction>> CreatePredictionAsync(Prediction prediction)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "predictions"
            };
            // The prediction is serialized as it stands. Fields the caller left unset are sent
            // with their default values.
            request.AddJsonBody(prediction);
            return Sdk.ExecuteAsync<ItemResult<Prediction>>(request);
        }

        /// <summary>
        /// /predictions/{prediction_id}
        /// </summary>
        /// <param name="prediction_id">required: PredictionID to update</param>
        /// <param name="prediction">object to update</param>
        /// <returns>ItemResult&lt;Prediction&gt;</returns>
        public Task<ItemResult<Prediction>> UpdatePredictionAsync(Guid prediction_id, Prediction prediction)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "predictions/{prediction_id}"
            };
			// The target of the update is chosen by the path id. The body supplies the new values.
			request.AddUrlSegment("prediction_id", prediction_id.ToString());

            request.AddJsonBody(prediction);
            return Sdk.ExecuteAsync<ItemResult<Prediction>>(request);
        }

        /// <summary>
        /// /predictions/{prediction_id}
        /// </summary>
        /// <param name="prediction_id">required: PredictionID to delete</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeletePredictionAsync(Guid prediction_id)
        {
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "predictions/{prediction_id}"
            };
			// A Guid argument can never be null, but Guid.Empty is still turned into a path
			// segment and sent.
			request.AddUrlSegment("prediction_id", prediction_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
