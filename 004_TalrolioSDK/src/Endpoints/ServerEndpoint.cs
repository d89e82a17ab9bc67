using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using RestSharp;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// The endpoints for configuration, languages, time zones and translations.
    /// </summary>
    public class ServerEndpoint : EndpointBase
    {
        public ServerEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Gets the app configuration for a platform
        /// </summary>
        /// <returns>the app configuration</returns>
        public Task<ItemResult<AppConfig>> GetAppConfigAsync(string platform)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "server/app_config" };
            request.AddParameter("platform", platform);
            return Sdk.ExecuteAsync<ItemResult<AppConfig>>(request);
        }


        /// <summary>
        /// Gets a list of available languages
        /// </summary>
        public Task<ListResult<Language>> GetLanguagesAsync()
        {
            var request = new RestRequestEx(Method.GET) { Resource = "server/languages" };
            return Sdk.ExecuteAsync<ListResult<Language>>(request);
        }

        /// <summary>
        /// Gets the updater information to check if user requires an update
        /// </summary>
        public Task<ItemResult<UpdateRequiredInfo>> GetIsUpdateRequiredAsync(string platform, string version)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "server/update_required" };
            request.AddParameter("platform", platform);
            request.AddParameter("version", version);
            return Sdk.ExecuteAsync<ItemResult<UpdateRequiredInfo>>(request);
        }

        /// <summary>
        /// Gets a list of timezones supported by the System
        /// </summary>
        public Task<ListResult<IDPair>> GetTimeZonesAsync()
        {
            var request = new RestRequestEx(Method.GET) { Resource = "server/timezones" };
            return Sdk.ExecuteAsync<ListResult<IDPair>>(request);
        }

        /// <summary>
        /// Posts a text input and gets back an array of strings; the body is sent as given.
        /// </summary>
        public Task<ItemResult<string[]>> GetTimeZoneNow(TextInput input)
        {
            var request = new RestRequestEx(Method.POST) { Resource = "server/timezone_now" };
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<string[]>>(request);
        }
        /// <summary>
        /// Gets the translations for a language. <para />
        /// Changing the language skus or product terms will change the language token.
        /// The flow is to get tokens (Skus, Terms), compare with the stored token and if any mistmatch, get the new
        /// translations (<see cref="GetLocalizationForWebAsync"/> or <see cref="GetLocalizedTranslationsAsync"/>) and then 
        /// update the local token (<see cref="EnsureLocalizationTokenAsync(string)"/>.<para/>
        /// </summary>
        public Task<ActionResult> EnsureLocalizationTokenAsync(string token)
        {
            // The token is wrapped in an anonymous object so the JSON body reads {"token": ...}.
            var request = new RestRequestEx(Method.POST) { Resource = "server/lang_token" };
            request.AddJsonBody(new { token = token });
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Gets the translations for a language. <para />
        /// Changing the language skus or product terms will change the language token.
        /// The flow is to get tokens (Skus, Terms), compare with the stored token and if any mistmatch, get the new
        /// translations and then update the local token.<para/>
        /// </summary>
        /// <param name="force">default:false - whether to load the latest records from database instead of the cache</param>
        /// <param name="platform">app= mobile app, web=web platform</param>
        public Task<ItemResult<Dictionary<string, TranslationDictionary>>> GetLocalizedTranslationsAsync(string platform, bool force = false)
        {
            // platform is sent as given with no default; force defaults to false to allow cached
            // results.
            var request = new RestRequestEx(Method.GET) { Resource = "server/localization" };
            request.AddParameter("force", force);
            request.AddParameter("platform", platform);
            return Sdk.ExecuteAsync<ItemResult<Dictionary<string, TranslationDictionary>>>(request);
        }

        /// <summary>
        /// Gets the translations for a language. <para />
        /// Changing the language skus or product terms will change the language token.
        /// The flow is to get tokens (Skus, Terms), compare with the stored token and if any mistmatch, get the new
        /// translations and then update the local token.<para/>
        /// </summary>
        /// <param name="locale">choose locale(language) to return translations</param>
        /// <param name="force">default:false - whether to load the latest records from database instead of the cache</param>
        /// <param name="platform">app= mobile app, web=web platform</param>
        public Task<ItemResult<Dictionary<string, TranslationDictionary>>> GetLocalizationForWebAsync(string locale = "en", string platform = "web", bool force = false)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "server/locales/{locale}" };
            // A null locale becomes an empty segment, which leaves the path ending in
            // "server/locales/" instead of failing.
            request.AddUrlSegment("locale", locale ?? string.Empty);
            request.AddParameter("force", force);
            request.AddParameter("platform", platform);
            return Sdk.ExecuteAsync<ItemResult<Dictionary<string, TranslationDictionary>>>(request);
        }
    }
}
