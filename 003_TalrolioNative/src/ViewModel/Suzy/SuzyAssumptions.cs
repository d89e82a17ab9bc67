/*
 * Shared constants for the Suzy screens: cache lifetimes in seconds, hex color strings for blue
 * and gray states, and terms and privacy page URLs.
 */
namespace Talrolio.Native.ViewModel.Suzy
{
    public static class SuzyAssumptions
    {
        public const int OFFER_CACHE_SECONDS = 300; //5 minutes
        /// <summary>
        /// The mission cache lifetime is far shorter than the offer lifetime above.
        /// </summary>
        public const int MISSION_CACHE_SECONDS = 10;

        public const string COLOR_BRIGHT_BLUE = "#2F80EC";
        public const string COLOR_DIM_BLUE = "#184785";
        public const string COLOR_UNSELECTED_BLUE = "#EFF5FF";
        public const string COLOR_DISABLED_BLUE = "#BAC5D3";
        public const string COLOR_DISABLED_GRAY = "#434343";
        public const string TERMS_URL = "https://app.community-host.example/suzy-terms.html";
        public const string PRIVACY_URL = "https://app.community-host.example/suzy-privacy.html";
    }
}
