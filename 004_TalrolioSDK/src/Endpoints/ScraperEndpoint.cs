using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Shared.Models;
using Talrolio.SDK.Shared.Models.Requests;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// SDK methods for consuming the scraper endpoints
    /// </summary>
    public class ScraperEndpoint : EndpointBase
    {
        ///<summary>SDK Constructor</summary>
        public ScraperEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Scrapes a recipe given a url (If successful, will return the scraped url)
        /// </summary>
        /// <param name="input">Data required in order to scrape the recipe.</param>
        public Task<ItemResult<string>> ScrapeRecipe(ScrapeRecipeInput input)
        {
            // The scrape is a POST with a JSON body rather than a GET with the web address in the
            // query, so the input is sent as it stands without query encoding.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "scraper/recipe";
            request.AddJsonBody(input);
            // The result wraps a plain string; nothing is parsed here beyond the item envelope.
            return Sdk.ExecuteAsync<ItemResult<string>>(request);
        }
    }
}
