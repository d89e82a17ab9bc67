/*
 * Defines string constants used as keys for label-level settings: registration, feedback and
 * direct URLs, app and store links, faction add and search permissions, orphan and invite-only
 * switches, and default ids. Because they are const, their values are compiled into each caller,
 * so changing one needs those callers rebuilt.
 */
namespace Talrolio.SDK.Models
{
	public class WellKnownLabelSettings
	{
		public const string REGISTER_URL = "register_url"; // A URL that new accounts should use for registration.  It's a context-specific screen
														   // but still within the app.
		public const string FEEDBACK_URL = "feedback";
		public const string VEGAS_URL = "vegas";
		public const string DIRECT_URL_PREFIX = "direct_prefix";

		public const string APP_LINK = "app_link";
		public const string APP_STORE_LINK = "app_store_link";
		public const string PLAY_STORE_LINK = "play_store_link";

		public const string CAN_ADD_FACTION = "can_add_faction";
		public const string CAN_SEARCH_FACTION = "can_search_faction";

		/// <summary>
		/// The key is the singular "allow_orphan", so read values through the constant and not by a
		/// spelled-out name.
		/// </summary>
		public const string ALLOW_ORPHANS = "allow_orphan";
		public const string INVITE_ONLY = "invite_only";
		public const string COPYRIGHT = "copyright";
		public const string APPCUES_ID = "appcueus_id"; // appcues.com key
		public const string DEFAULT_FACTION_CODE = "default_faction_code";
		public const string DEFAULT_TERM_ID = "default_term_id";
		public const string DEFAULT_SEATTYPE_ID = "default_seat_type_id";
		public const string FORCE_FINANCIALS = "force_financials";
		public const string PRIMARY_FACTION_ID = "primary_faction_id";
		public const string EXTERNAL_FORMS = "external_forms";

	}
}
