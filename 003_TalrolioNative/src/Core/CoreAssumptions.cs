/*
 * Gathers the app's fixed values: names, a key, the API and site addresses, feature switches, font
 * paths and colours. The API base is read from the environment on each access, and the site
 * address and help links are built from it each time, so all of them follow a change to the
 * setting. The remaining values are compile-time constants or static readonly fields.
 */
using System;
using Talrolio.SDK;

namespace Talrolio.Native
{
    /// <summary>
    /// The app's fixed settings: names, server address, links, colours and fonts.
    /// </summary>
    public static class CoreAssumptions
    {
        public const string INTERNAL_APP_NAME = "SocialTalrolio";
        public const string EXTERNAL_APP_NAME = "Social Talrolio";
        public const string COPYRIGHT = "© Social Talrolio";
        public const string FLURRY_API_KEY_ANDROID = "SOCIAL_TALROLIO_ANDROID";

        /// <summary>
        /// The API's base address: the TALROLIO_API_URL setting, else the SDK's own.
        /// </summary>
        public static string BASE_URL => Environment.GetEnvironmentVariable("TALROLIO_API_URL") is string url && url.Length > 0 ? url : TalrolioSDK.API_BASE_URL;

        /// <summary>The site beside the API (BASE_URL without its /api part).</summary>
        public static string SITE_URL => BASE_URL.TrimEnd('/').EndsWith("/api") ? BASE_URL.TrimEnd('/').Substring(0, BASE_URL.TrimEnd('/').Length - 4) : BASE_URL.TrimEnd('/');

        /// <summary>
        /// A base ending in /api or /api/ loses trailing slashes and the /api, so this is the site
        /// root plus /account/lost_password; any other base is used with only trailing slashes
        /// trimmed.
        /// </summary>
        public static string LOST_PASSWORD_URL => SITE_URL + "/account/lost_password";
        public static string HELP_URL => SITE_URL + "/help";

        /// <summary>Empty: registration runs in the app rather than on a web page.</summary>
        public const string LABEL_REGISTER_URL = "";
        public const string LABEL_NOFACTION_HEADER = "";
        public const string LABEL_NOFACTION_MESSAGE = "";
        public const string ADDITIONAL_TERMS = "";
        public const string ADDITIONAL_PRIVACY = "";

        /// <summary>
        /// const values are copied into the code that uses them when it is compiled, so changing
        /// one needs those callers rebuilt.
        /// </summary>
        public const bool SHOW_BILLING = true;
        public const bool PREVENT_ACCESSCODE = false;

        /// <summary>The app's own faction: registration from the intro joins it.</summary>
        public static readonly Guid DEFAULT_FACTION = new Guid("0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a00");
        /// <summary>
        /// static readonly rather than const, since a Guid cannot be a constant.
        /// </summary>
        public static readonly Guid EMPTY_FACTION_ID = Guid.Empty;

        /// <summary>
        /// Relative paths of font files; a renamed font file must be renamed here too.
        /// </summary>
        public const string FONT_REGULAR = "fonts/Roboto-Regular.ttf";
        public const string FONT_MEDIUM = "fonts/Roboto-Medium.ttf";
        public const string FONT_BOLD = "fonts/Roboto-Bold.ttf";
        public const string FONT_ITALIC = "fonts/Roboto-Italic.ttf";
        public const string FONT_BOLD_ITALIC = "fonts/Roboto-BoldItalic.ttf";
        public const string FONT_AWESOME = "fonts/fontawesome-webfont.ttf";

        /// <summary>
        /// Hex strings in the #RRGGBB form that Android parses. Several names share one value, such
        /// as the four greens at #43A047 and the three reds at #E53935, so changing one name leaves
        /// the others as they were.
        /// </summary>
        public const string COLOR_Active = "#1E88E5";
        public const string COLOR_Inactive = "#9E9E9E";
        public const string COLOR_InactiveOnDark = "#BDBDBD";
        public const string COLOR_SuperLight = "#F5F5F5";
        public const string COLOR_BackGrey = "#EEEEEE";
        /// <summary>
        /// The eight-digit form puts an alpha byte before the colour.
        /// </summary>
        public const string COLOR_TransparentWhite = "#80FFFFFF";
        public const string COLOR_Red = "#E53935";
        public const string COLOR_DarkRed = "#B71C1C";
        public const string COLOR_RedBack = "#FFEBEE";
        public const string COLOR_Green = "#43A047";
        public const string COLOR_DarkGreen = "#1B5E20";
        public const string COLOR_GreenBack = "#E8F5E9";
        public const string COLOR_Yellow = "#FDD835";
        public const string COLOR_YellowBack = "#FFFDE7";
        public const string COLOR_FocusRed = "#F44336";
        public const string COLOR_FocusGreen = "#4CAF50";
        public const string COLOR_FocusPink = "#E91E63";
        public const string COLOR_FocusTeal = "#009688";
        public const string COLOR_FocusOrange = "#FF9800";
        public const string COLOR_FocusPurple = "#9C27B0";
        public const string COLOR_FocusSeaGreen = "#2E8B57";
        public const string COLOR_EntityRed = "#D32F2F";
        public const string COLOR_EntityOrange = "#F57C00";
        public const string COLOR_EntityGreen = "#388E3C";
        public const string COLOR_HeaderOrange = "#FB8C00";
        public const string COLOR_HeaderGreen = "#43A047";
        public const string COLOR_GutterYellow = "#FBC02D";
        public const string COLOR_GutterRed = "#E53935";
        public const string COLOR_GutterGreen = "#43A047";
        public const string COLOR_FlagYellow = "#FBC02D";
        public const string COLOR_FlagRed = "#E53935";
        public const string COLOR_FlagGreen = "#43A047";
        public const string COLOR_FlagBlue = "#1E88E5";
    }
}
