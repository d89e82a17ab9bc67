namespace Talrolio.SDK.Endpoints
{
    using System;
    using Talrolio.SDK.Models;
    using System.Threading.Tasks;
    using RestSharp;


    public class PredictionTemplateEndpoint : EndpointBase
    {
        public PredictionTemplateEndpoint(TalrolioSDK api)
           : base(api)
        {
        }

        /// <summary>
        /// /predictiontemplates/{prediction_template_id}
        /// </summary>
        /// <param name="prediction_template_id">required: PredictionTemplate.PredictionTemplateID to retrieve</param>
        /// <returns>ItemResult&lt;PredictionTemplate&gt;</returns>
        public Task<ItemResult<PredictionTemplate>> GetPredictionTemplateAsync(Guid prediction_template_id)
        {
            // The segment name "prediction_template_id" must match the Resource token.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictiontemplates/{prediction_template_id}"
            };
			request.AddUrlSegment("prediction_template_id", prediction_template_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PredictionTemplate>>(request);
        }

        /// <summary>
        /// /predictiontemplates
        /// </summary>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="keyword">optional, Default: "": Keyword to perform search by, such as Title, Description</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <param name="faction_id">optional, Default: NULL: Indicate which Faction is company created</param>
        /// <param name="enabled">optional, Default: TRUE: Indicate whether PredictionTemplate is enabled</param>
        /// <returns>ListResult&lt;PredictionTemplate&gt;</returns>
        public Task<ListResult<PredictionTemplate>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, bool? enabled = true)
        {
            // The search uses the collection root with no path segment, so every filter travels as
            // a request parameter.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictiontemplates"
            };
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			// keyword is sent even when it is empty.
			request.AddParameter("keyword", keyword);
			// faction_id is nullable here, unlike the by_faction route where it is a required path
			// segment.
			request.AddParameter("faction_id", faction_id);
			// enabled defaults to true, so callers get that filter unless they pass false or null
			// explicitly.
			request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<PredictionTemplate>>(request);
        }

        /// <summary>
        /// /predictiontemplates/by_faction/{faction_id}
        /// </summary>
        /// <param name="faction_id">required: FactionID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <param name="keyword">optional, Default: "": Keyword to perform search by, such as Title, Description</param>
        /// <param name="enabled">optional, Default: TRUE: Indicate whether PredictionTemplate is enabled</param>
        /// <returns>ListResult&lt;PredictionTemplate&gt;</returns>
        public Task<ListResult<PredictionTemplate>> GetPredictionTemplateByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? enabled = true)
        {
            // faction_id is placed in the path here. keyword and enabled are still sent as
            // parameters, with the same defaults as Find.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "predictiontemplates/by_faction/{faction_id}"
            };
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<PredictionTemplate>>(request);
        }

        /// <summary>
        /// /predictiontemplates
        /// </summary>
        /// <param name="predictiontemplate">object to create</param>
        /// <returns>ItemResult&lt;PredictionTemplate&gt;</returns>
        public Task<ItemResult<PredictionTemplate>> CreatePredictionTemplateAsync(PredictionTemplate predictiontemplate)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "predictiontemplates"
            };
            // The template object is serialized as the JSON body for creation.
            request.AddJsonBody(predictiontemplate);
            return Sdk.ExecuteAsync<ItemResult<PredictionTemplate>>(request);
        }

        /// <summary>
        /// /predictiontemplates/{prediction_template_id}
        /// </summary>
        /// <param name="prediction_template_id">required: PredictionTemplateID to update</param>
        /// <param name="predictiontemplate">object to update</param>
        /// <returns>ItemResult&lt;PredictionTemplate&gt;</returns>
        public Task<ItemResult<PredictionTemplate>> UpdatePredictionTemplateAsync(Guid prediction_template_id, PredictionTemplate predictiontemplate)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "predictiontemplates/{prediction_template_id}"
            };
			// The path id picks the template to update, and the body carries the new values.
			request.AddUrlSegment("prediction_template_id", prediction_template_id.ToString());

            request.AddJsonBody(predictiontemplate);
            return Sdk.ExecuteAsync<ItemResult<PredictionTemplate>>(request);
        }

        /// <summary>
        /// /predictiontemplates/{prediction_template_id}
        /// </summary>
        /// <param name="prediction_template_id">required: PredictionTemplateID to delete</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeletePredictionTemplateAsync(Guid prediction_template_id)
        {
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "predictiontemplates/{prediction_template_id}"
            };
			// Only the id is sent, and an ActionResult is read back.
			request.AddUrlSegment("prediction_template_id", prediction_template_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
