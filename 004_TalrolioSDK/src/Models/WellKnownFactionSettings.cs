using System;
using System.Linq;

namespace Talrolio.SDK.Models
{
	/// <summary>
	/// Well-Known and Standard System-wide settings
	/// 
	/// <code>Faction.FactionSettings
	/// </code>
	/// 
	/// Many settings are different at the appClient level.  The naming
	/// convention is the same but the values might be different.
	/// </summary>
	public class WellKnownFactionSettings
	{
		/// <summary>
		/// ECHO Sign.
		/// </summary>
		public const string ECHO_SIGN_ACCESS_TOKEN = "echo_accesstoken";
		/// <summary>
		/// Echo keys share the "echo_" stem, which GenerateDisplayName strips before building a
		/// label.
		/// </summary>
		public const string ECHO_SIGN_REFRESH_TOKEN = "echo_refreshtoken";
		public const string ECHO_SIGN_ACCESS_TOKEN_EXPIRATION = "echo_accesstoken_expiration";
		public const string ECHO_SIGN_ENDPOINT = "echo_endpoint";
		/// <summary>
		/// These eight mapping keys are the only ones GenerateDefaultValue turns into a
		/// naming-based default. Add a branch there when adding one.
		/// </summary>
		public const string MAPPING_PRINCIPAL_NAME = "echo_map_principal_name";
		public const string MAPPING_PRINCIPAL_CRM_NAME = "echo_map_principal_crm_name";
		public const string MAPPING_PRINCIPAL_CRM_ID = "echo_map_principal_crm_id";
		public const string MAPPING_FACTION_NAME = "echo_map_faction_name";
		public const string MAPPING_FACTION_TAG = "echo_map_faction_tag";
		public const string MAPPING_FACTION_EMAIL = "echo_map_faction_email";
		public const string MAPPING_TERM_NAME = "echo_map_term_name";
		public const string MAPPING_TERM_DESCRIPTION = "echo_map_term_description";

		/// <summary>
		/// Stored as strings, so callers parse the day count themselves.
		/// </summary>
		public const string PROGRAM_EXPIRE_DAYS = "program_expire_days"; // how long before a program expires
		public const string PROGRAM_ASSIGNMENT_STALE_DAYS = "program_stale_days"; // how long since a user opened a program assignment

		public const string EMAIL_MODERATOR_SPAM = "email_moderator_spam";

		/// <summary>
		/// The two embedded account keys are read together with CONFIG_EMBEDDED_ACCOUNT_ENABLED.
		/// </summary>
		public const string EMBEDDED_ACCOUNT_TERM = "embedded_account_term";
		public const string EMBEDDED_ACCOUNT_SEAT_TYPE = "embedded_account_seat_type";
		
		public const string CONFIG_EMBEDDED_ACCOUNT_ENABLED = "config_embedded_account_enabled";
		public const string CONFIG_VERSION_BULLETINS = "config_version_bulletins"; // show and support the new bulletin UI?

		/// <summary>
		/// Holds several language ids in one string value, because settings are flat.
		/// </summary>
		public const string AUTO_TRANSLATE_LANGUAGE_IDS = "auto_translate_language_ids";

		/// <summary>
		/// Flexibile configuration parameters - can contain any well known 
		/// string, including keywords %TERM%, %ORG%, %PRINCIPAL% to be replaced
		/// with naming from Faction.FactionLabel.
		/// </summary>
		public const string CONFIG_PREFIX = "config_";
		/// <summary>
		/// Starts with "config_" though its constant name does not, so a prefix filter still
		/// includes it.
		/// </summary>
		public const string RECIPE_IMPORT = "config_recipe_import"; // show the recipe import button?
		public const string CONFIG_ENABLE_TAB_LOGO = "config_enable_tab_logo";
		public const string CONFIG_DISABLE_POST_TEXT = "config_disable_post_text"; // no updates without text
		public const string CONFIG_DISABLE_POST_IMAGE = "config_disable_post_image"; // no udpates without an image
		public const string CONFIG_DISABLE_POST_VIDEO = "config_disable_post_video"; // no updates without a video
		public const string CONFIG_MINI_HEADER = "config_mini_header"; // used to show smaller profile pictures - deprecated
		public const string CONFIG_EXPANDED_VIEW = "config_expanded_view"; // includes and video width in width slot.
		public const string CONFIG_POST_TERM_REQUIRED = "config_post_term_required"; // requires an account select term selector for update posts.
																					 
		public const string CONFIG_MENU_ENGAGE_TEXT = "config_menu_engage_text"; // text to show for engage menu item, i.e. Connect
		public const string CONFIG_MENU_BROWSE_TEXT = "config_menu_browse_text"; // text to show for browse menu, i.e. Network
		public const string CONFIG_MENU_BUILDING_ICON = "config_menu_building_icon";

		public const string CONFIG_MENU_NOTIFICATIONS_TEXT = "config_menu_notifications_text";
		public const string CONFIG_MENU_CHANNELS_TEXT = "config_menu_channels_text";
		public const string CONFIG_MENU_TERMS_TEXT = "config_menu_terms_text";
		public const string CONFIG_MENU_PATHS_TEXT = "config_menu_paths_text";
		public const string CONFIG_MENU_ENTITYKINDS_TEXT = "config_menu_entitykinds_text";
		public const string CONFIG_EXT_LINK_IMAGE = "config_ext_link_image";
		public const string CONFIG_EXT_LINK_TEXT = "config_ext_link_text";
		public const string CONFIG_EXT_LINK_URL = "config_ext_link_url";
		public const string CONFIG_MENU_ACT_CONTACTS_TEXT = "config_menu_act_contacts_text"; // text to display for my contacts menu item
		public const string CONFIG_MENU_ACT_DATAPLUS_TEXT = "config_menu_act_dataplus_text"; // text to display for my contacts menu item

		/// <summary>
		/// The string lacks the "menu" part its constant name has. Look it up by the string.
		/// </summary>
		public const string CONFIG_MENU_BROWSE_MODERATED = "config_browse_moderated";

		public const string CONFIG_STAFF_TABS = "config_tabs_staff"; // JSON array config for staffTabs, overrides hardcoded values
		public const string CONFIG_ENGAGE_TABS = "config_tabs_engage"; // JSON array config for engageTabs, overrides hardcoded values
		public const string CONFIG_TAB_STACKS = "config_tabs_stack"; // show the stacks tab?
		public const string CONFIG_TAB_TOPICS = "config_tabs_topic"; // show the topics tab?
		public const string CONFIG_TAB_FORUM_GROUPS = "config_tabs_forum_groups"; // show the forum groups tab?
		public const string CONFIG_TAB_GROUPS = "config_tabs_groups"; // show the orgainzations (groups) tab?
		public const string CONFIG_TAB_ENTITIES = "config_tabs_entities"; // show the entities tab?
		public const string CONFIG_PUSH_NOTIFICATION_FULL_MESSAGES = "config_push_full_messages";
		public const string CONFIG_MENU_ENCRYPT_CRM_DATA = "config_encrypt_crm_data";
		public const string CONFIG_TAB_MAPS = "config_tabs_maps"; // show the maps tab?
		public const string CONFIG_PUBLIC_CRM_URL = "config_public_crm_url"; // defines the public url of the CRM; mostly used for HTML comments, redirects.

		/// <summary>
		/// Does not start with "config_", so a filter on CONFIG_PREFIX skips it.
		/// </summary>
		public const string CONFIG_RSVP_AS_LIST = "rsvp_as_list";

		public const string CONFIG_TIER_FAB_ENABLED = "config_tier_fab_enabled";
		public const string CONFIG_SURVEY_ENABLED = "config_survey_enabled";
		public const string CONFIG_SURVEY_REWARD_NAME = "config_survey_reward_name";
		public const string CONFIG_SURVEY_DONATIONS = "config_donations_name";
		public const string CONFIG_SURVEY_DONATIONS_AVAILABLE = "config_donations_available_name";

		/// <summary>
		/// Stored values are strings, so true and false flags must be parsed by the reader.
		/// </summary>
		public const string CONFIG_INHERIT_FACTIONS = "config_inherit_factions";

		/// <summary>
		/// Each menu text key has an icon key with the same stem below. Keep them paired.
		/// </summary>
		public const string CONFIG_MENU_DOCS_TEXT = "config_menu_docs_text";
		public const string CONFIG_MENU_FORMS_TEXT = "config_menu_forms_text";
		public const string CONFIG_MENU_GROUPS_TEXT = "config_menu_groups_text";
		public const string CONFIG_MENU_PINS_TEXT = "config_menu_pins_text";
		public const string CONFIG_MENU_OCCASIONS_TEXT = "config_menu_occasions_text";
		public const string CONFIG_MENU_REWARDS_TEXT = "config_menu_rewards_text";
		public const string CONFIG_MENU_PROGRAMS_TEXT = "config_menu_programs_text";
		public const string CONFIG_MENU_FORUM_TEXT = "config_menu_forum_text";
		public const string CONFIG_MENU_CONVOS_TEXT = "config_menu_convos_text";
		public const string CONFIG_MENU_HOME_TEXT = "config_menu_home_text";
		public const string CONFIG_MENU_BULLETINS_TEXT = "config_menu_bulletins_text";
		public const string CONFIG_MENU_STAFF_TEXT = "config_menu_staff_text";

		public const string CONFIG_MENU_DOCS_ICON = "config_menu_docs_icon";
		public const string CONFIG_MENU_FORMS_ICON = "config_menu_forms_icon";
		public const string CONFIG_MENU_GROUPS_ICON = "config_menu_groups_icon";
		public const string CONFIG_MENU_PINS_ICON = "config_menu_pins_icon";
		public const string CONFIG_MENU_OCCASIONS_ICON = "config_menu_occasions_icon";
		public const string CONFIG_MENU_REWARDS_ICON = "config_menu_rewards_icon";
		public const string CONFIG_MENU_PROGRAMS_ICON = "config_menu_programs_icon";
		public const string CONFIG_MENU_FORUM_ICON = "config_menu_forum_icon";
		public const string CONFIG_MENU_CONVOS_ICON = "config_menu_convos_icon";
		/// <summary>
		/// Uses the home stem, pairing it with CONFIG_MENU_HOME_TEXT.
		/// </summary>
		public const string CONFIG_MENU_SOCIAL_ICON = "config_menu_home_icon";
		public const string CONFIG_MENU_BULLETINS_ICON = "config_menu_bulletins_icon";
		public const string CONFIG_MENU_STAFF_ICON = "config_menu_staff_icon";
		public const string CONFIG_MENU_NOTIFICATIONS_ICON = "config_menu_notifications_icon";

		/// <summary>
		/// Carries the "config_" prefix, so it is listed with the flexible config values.
		/// </summary>
		public const string PRINCIPAL_IS_DELEGATE = "config_principal_is_delegate";

		// Downloads
		public const string CONFIG_DOWNLOAD_DISABLE_PHOTO_FEED = "config_download_disable_photo_feed";
		/// <summary>
		/// One disable flag per media kind and surface. Feed and bulletin are set apart.
		/// </summary>
		public const string CONFIG_DOWNLOAD_DISABLE_PHOTO_BULLETIN = "config_download_disable_photo_bulletin";
		public const string CONFIG_DOWNLOAD_DISABLE_VIDEO_FEED = "config_download_disable_video_feed";
		public const string CONFIG_DOWNLOAD_DISABLE_VIDEO_BULLETIN = "config_download_disable_video_bulletin";

		public const string CONFIG_EXTERNAL_FORMS = "config_external_forms";
		// Push Notifications
		public const string SERVER_PUSH_DISABLED = "server_push_disabled"; // globally true/false

		/// <summary>
		/// These push switches use the "config_" prefix, unlike SERVER_PUSH_DISABLED.
		/// </summary>
		public const string SERVER_PUSH_OCCASION_REMARK_PARTICIPANTS_ENABLE = "config_push_occasionremark_participant_enable"; // if present and true, send to participants in remark
		public const string SERVER_PUSH_PROGRAM_REMARK_PARTICIPANTS_ENABLE = "config_push_programremark_participant_enable"; // if present and true, send to participants in remark
		public const string SERVER_PUSH_PROGRAM_REMARK_OWNER_DISABLE = "config_push_programremark_owner_disable"; // if present and true, DO NOT send to owner

		/// <summary>
		/// Any dashboard key starts with this prefix, including DASHBOARD_DEFAULT.
		/// </summary>
		public const string DASHBOARD_PREFIX = "dashboard_";
		public const string DASHBOARD_DEFAULT = "dashboard_default"; // default dashboard to boot into?

		/// <summary>
		/// Stored as a string, so callers parse the id.
		/// </summary>
		public const string SURVEY_INTRO_BULLETIN_ID = "survey_intro_bulletin_id";

		// Mobile configuration
		public const string MAPBOX_CONFIG = "mapbox_config";
		/// <summary>
		/// MAPBOX_CONFIG and MAPBOX_OPTIONS are separate keys with separate values.
		/// </summary>
		public const string MAPBOX_OPTIONS = "mapbox_options";

		/// <summary>
		/// Builds a default for one of the eight echo mapping keys from the naming words. With
		/// principal "Member", echo_map_principal_crm_id gives "MemberCRMID". A null naming or any
		/// other key returns name unchanged.
		/// </summary>
		public static string GenerateDefaultValue(
			Naming naming,
			string name)
		{
			// Checked first, so no branch below reads from a null naming.
			if (naming == null)
				return name;
			else if (name == MAPPING_PRINCIPAL_NAME)
				return naming.principal + "Name";
			else if (name == MAPPING_PRINCIPAL_CRM_NAME)
				return naming.principal + "CRMName";
			else if (name == MAPPING_PRINCIPAL_CRM_ID)
				return naming.principal + "CRMID";
			else if (name == MAPPING_FACTION_NAME)
				return naming.organization + "Name";
			else if (name == MAPPING_FACTION_TAG)
				return naming.organization + "Tag";
			else if (name == MAPPING_FACTION_EMAIL)
				return naming.organization + "Email";
			else if (name == MAPPING_TERM_NAME)
				return naming.term + "Name";
			else if (name == MAPPING_TERM_DESCRIPTION)
				return naming.term + "Desc";

			return name;
		}

		/// <summary>
		/// Turns a setting key into a title-case label and swaps in the naming words. A null or
		/// empty name returns unchanged.
		/// </summary>
		public static string GenerateDisplayName(
			Naming naming,
			string name)
		{
			var result = name;
			if (!string.IsNullOrEmpty(result))
			{
				// "echo_map_" must go before "echo_", or "map " would stay in the label. With that
				// order, " echo_map_term_name " becomes "term name".
				var array = result.Trim().Replace("echo_map_", "").Replace("echo_", "").Replace("_", " ").ToArray();
				var first = true;
				// Uppercases the first character after each space and leaves the rest as written.
				// "config menu terms text" becomes "Config Menu Terms Text".
				for (int i = 0; i < array.Length; i++)
				{
					if (array[i] == ' ')
					{
						first = true;
						continue;
					}
					else if (first)
						array[i] = array[i].ToString().ToUpper().First();

					// Any character that is not a space ends the word start, so runs of spaces are
					// kept as they are.
					first = false;
				}
				result = new string(array);

				// Replacements are case-sensitive and run after capitalization, so they also hit
				// inside words. With term "Course", "Terms" becomes "Courses".
				if (naming != null)
				{
					result = result.Replace("Term", naming.term)
						.Replace("Faction", naming.organization)
						.Replace("Principal", naming.principal);
				}
			}

			return result;
		}
	}
}
