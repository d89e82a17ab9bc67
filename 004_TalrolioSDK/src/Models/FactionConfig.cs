/*
 * Turns a list of name/value settings into one flat configuration object. FromSettings looks up
 * each known setting by name, ignoring case. It turns each one into a bool flag, a text value, or
 * a list parsed from comma/colon text or JSON. Flags go through IsOptionTrue, where only a value
 * that parses as the bool true counts. Texts go through GetOptionText, which gives an empty string
 * for a missing setting. AllPostsDisable then combines three of the resulting flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Talrolio.SDK.Models
{
	public class FactionConfig
	{
		public bool enable_tab_logo { get; set; }
		public bool disable_post_text { get; set; }
		public bool enable_embedded_users { get; set; }
		public bool disable_post_image { get; set; }
		public bool disable_post_video { get; set; }
		public bool disable_download_video_post { get; set; }
		public bool disable_download_video_bulletin { get; set; }
		public bool disable_download_photo_post { get; set; }
		public bool disable_download_photo_bulletin { get; set; }
		public bool auto_translate { get; set; }
		public bool recipe_import { get; set; }
		public bool external_forms { get; set; }
		// Not needed - use expanded_view rather than relying on this
		[Obsolete("replaced by expanded_view")]
		public bool mini_header { get; set; }
		public string menu_staff_icon { get; set; }
		public string menu_notifications_icon { get; set; }
		public string menu_pins_icon { get; set; }
		public string menu_groups_icon { get; set; }
		public string menu_docs_icon { get; set; }
		public string menu_bulletins_icon { get; set; }
		public string menu_convos_icon { get; set; }
		public string menu_occasions_icon { get; set; }
		public string menu_rewards_icon { get; set; }
		public string menu_programs_icon { get; set; }
		public string menu_forms_icon { get; set; }
		public string menu_forum_icon { get; set; }
		public string menu_social_icon { get; set; }
		public bool expanded_view { get; set; }
		public bool principal_is_delegate { get; set; }
		public bool encrypt_crm_data { get; set; }
		public bool rsvp_as_list { get; set; }
		public bool post_term_required { get; set; }
		public bool browse_moderated { get; set; }
		public bool tier_fab_enabled { get; set; }
		public bool survey_enabled { get; set; }
		public string survey_reward_name { get; set; }

		public string donations { get; set; }
		public string donations_available { get; set; }

		public bool bulletin_target_term { get; set; }
		public string menu_browse_text { get; set; }
		public string menu_engage_text { get; set; }
		public string menu_notifications_text { get; set; }
		public string menu_staff_text { get; set; }
		public string menu_building_text { get; set; }
		public string menu_docs_text { get; set; }
		public string menu_forms_text { get; set; }
		public string menu_groups_text { get; set; }
		public string menu_pins_text { get; set; }
		public string menu_occasions_text { get; set; }
		public string menu_rewards_text { get; set; }
		public string menu_programs_text { get; set; }
		public string menu_forum_text { get; set; }
		public string menu_convos_text { get; set; }
		public string menu_home_text { get; set; }
		public string menu_bulletins_text { get; set; }
		public string menu_channels_text { get; set; }

		public string menu_terms_text { get; set; }
		public string menu_paths_text { get; set; }
		public string menu_entitykinds_text { get; set; }

		public string ext_link_text { get; set; }
		public string ext_link_image { get; set; }
		public string ext_link_url { get; set; }

		public string public_crm_url { get; set; }

		/// <summary>
		/// True only when text, image and video posting are all disabled; if any one of them stays
		/// enabled it returns false.
		/// </summary>
		public bool AllPostsDisable() => disable_post_text && disable_post_image && disable_post_video;

		/// <summary>
		/// staff_tabs and engage_tabs stay null unless FromSettings parses at least one enum name
		/// for them. The other six lists below are always set to a list, possibly empty, once
		/// FromSettings runs with a non-null settings list.
		/// </summary>
		public List<UIContentType> staff_tabs { get; set; }
		public List<UIContentType> engage_tabs { get; set; }
		public List<StackConfig> stacks { get; set; }
		public List<EntityConfig> entities { get; set; }
		public List<TopicConfig> topics { get; set; }
		public List<ForumGroupConfig> forumgroups { get; set; }
		public List<MapConfig> mapconfigs { get; set; }
		public List<GroupConfig> groups { get; set; }

		/// <summary>
		/// A null settings list returns an instance with all defaults: false flags, null strings
		/// and null lists. Otherwise a text property read here is string.Empty when its setting is
		/// missing. A matching setting whose value is null passes that null through.
		/// </summary>
		public static FactionConfig FromSettings(List<FactionSetting> settings, List<AppLabelSetting> labelSettings = null)
		{
			var result = new FactionConfig();
			if (settings != null)
			{

				// Any over the whole list makes a flag true when at least one entry with that
				// name, ignoring case, holds a value that bool.TryParse reads as true, such as
				// "true" or "True". A missing entry, "false", "1" or "yes" all give false.
				result.enable_tab_logo = settings.Any(setting => IsOptionTrue(setting, "config_enable_tab_logo"));
				result.disable_post_text = settings.Any(setting => IsOptionTrue(setting, "config_disable_post_text"));
				result.disable_post_image = settings.Any(setting => IsOptionTrue(setting, "config_disable_post_image"));
				result.disable_post_video = settings.Any(setting => IsOptionTrue(setting, "config_disable_post_video"));
				result.mini_header = settings.Any(setting => IsOptionTrue(setting, "config_mini_header"));
				result.expanded_view = settings.Any(setting => IsOptionTrue(setting, "config_expanded_view"));
				result.post_term_required = settings.Any(setting => IsOptionTrue(setting, "config_post_term_required"));

				result.menu_browse_text = GetOptionText(settings, "config_menu_browse_text");
				result.menu_engage_text = GetOptionText(settings, "config_menu_engage_text");
				result.menu_building_text = GetOptionText(settings, "config_menu_building_icon");

				// These two are switched on by any non-empty value, not by parsing a bool, so a
				// value of "false" here still gives true.
				result.auto_translate = !string.IsNullOrEmpty(GetOptionText(settings, "auto_translate_language_ids"));
				result.recipe_import = !string.IsNullOrEmpty(GetOptionText(settings, "config_recipe_import"));

				result.enable_embedded_users = settings.Any(setting => IsOptionTrue(setting, "config_embedded_account_enabled"));
				result.encrypt_crm_data = settings.Any(setting => IsOptionTrue(setting, "config_encrypt_crm_data"));
				result.principal_is_delegate = settings.Any(setting => IsOptionTrue(setting, "config_principal_is_delegate"));
				result.public_crm_url = GetOptionText(settings, "config_public_crm_url");
				result.browse_moderated = settings.Any(setting => IsOptionTrue(setting, "config_browse_moderated"));
				// Uses All with IsOptionTrueOrEmpty, which returns true for every entry with
				// another name. So the result is false only if some "rsvp_as_list" entry parses as
				// false. Example: no such entry, or an empty settings list, gives true. An entry
				// "False" gives false. An unparsable value such as "no" counts as true.
				result.rsvp_as_list = settings.All(setting => IsOptionTrueOrEmpty(setting, "rsvp_as_list"));
				result.tier_fab_enabled = settings.Any(setting => IsOptionTrue(setting, "config_tier_fab_enabled"));

				result.survey_enabled = settings.Any(setting => IsOptionTrue(setting, "config_survey_enabled"));
				result.survey_reward_name = GetOptionText(settings, "config_survey_reward_name");


				result.donations = GetOptionText(settings, "config_donations_name");
				result.donations_available = GetOptionText(settings, "config_donations_available_name");

				result.menu_staff_text = GetOptionText(settings, "config_menu_staff_text");
				result.menu_docs_text = GetOptionText(settings, "config_menu_docs_text");
				result.menu_forms_text = GetOptionText(settings, "config_menu_forms_text");
				result.menu_groups_text = GetOptionText(settings, "config_menu_groups_text");
				result.menu_pins_text = GetOptionText(settings, "config_menu_pins_text");
				result.menu_occasions_text = GetOptionText(settings, "config_menu_occasions_text");
				result.menu_rewards_text = GetOptionText(settings, "config_menu_rewards_text");
				result.menu_programs_text = GetOptionText(settings, "config_menu_programs_text");
				result.menu_forum_text = GetOptionText(settings, "config_menu_forum_text");
				result.menu_convos_text = GetOptionText(settings, "config_menu_convos_text");
				result.menu_home_text = GetOptionText(settings, "config_menu_home_text");
				result.menu_bulletins_text = GetOptionText(settings, "config_menu_bulletins_text");
				result.menu_notifications_text = GetOptionText(settings, "config_menu_notifications_text");
				result.menu_staff_icon = GetOptionText(settings, "config_menu_staff_icon");
				result.menu_notifications_icon = GetOptionText(settings, "config_menu_notifications_icon");
				result.menu_pins_icon = GetOptionText(settings, "config_menu_pins_icon");
				result.menu_groups_icon = GetOptionText(settings, "config_menu_groups_icon");
				result.menu_docs_icon = GetOptionText(settings, "config_menu_docs_icon");
				result.menu_bulletins_icon = GetOptionText(settings, "config_menu_bulletins_icon");
				result.menu_social_icon = GetOptionText(settings, "config_menu_home_icon");
				result.menu_forum_icon = GetOptionText(settings, "config_menu_forum_icon");
				result.menu_forms_icon = GetOptionText(settings, "config_menu_forms_icon");
				result.menu_occasions_icon = GetOptionText(settings, "config_menu_occasions_icon");
				result.menu_rewards_icon = GetOptionText(settings, "config_menu_rewards_icon");
				result.menu_programs_icon = GetOptionText(settings, "config_menu_programs_icon");
				result.menu_convos_icon = GetOptionText(settings, "config_menu_convos_icon");

				result.menu_channels_text = GetOptionText(settings, "config_menu_channels_text");

				result.menu_terms_text = GetOptionText(settings, "config_menu_terms_text");
				result.menu_paths_text = GetOptionText(settings, "config_menu_paths_text");
				result.menu_entitykinds_text = GetOptionText(settings, "config_menu_entitykinds_text");

				result.ext_link_image = GetOptionText(settings, "config_ext_link_image");
				result.ext_link_text = GetOptionText(settings, "config_ext_link_text");
				result.ext_link_url = GetOptionText(settings, "config_ext_link_url");

				result.disable_download_video_post = settings.Any(setting => IsOptionTrue(setting, "config_download_disable_video_feed"));
				result.disable_download_video_bulletin = settings.Any(setting => IsOptionTrue(setting, "config_download_disable_video_bulletin"));
				result.disable_download_photo_post = settings.Any(setting => IsOptionTrue(setting, "config_download_disable_photo_feed"));
				result.disable_download_photo_bulletin = settings.Any(setting => IsOptionTrue(setting, "config_download_disable_photo_bulletin"));
				result.external_forms = settings.Any(setting => IsOptionTrue(setting, "config_external_forms"));

				result.stacks = new List<StackConfig>();
				// The stack setting holds comma-separated entries of the form icon:text or
				// icon:text:class. Example: "a:Alpha,b:Beta:c1,x" gives two stacks: Alpha with no
				// IconClass, and Beta with IconClass c1. "x" has no colon, so it is dropped, and
				// any parts after a third colon are ignored.
				var text = GetOptionText(settings, "config_tabs_stack");
				if (!string.IsNullOrEmpty(text))
				{
					foreach (var item in text.Split(','))
					{
						var pair = item.Split(':');
						if (pair.Length > 1)
						{
							var config = new StackConfig { Icon = pair[0], Text = pair[1] };
							if (pair.Length > 2)
							{
								config.IconClass = pair[2];
							}
							result.stacks.Add(config);
						}
					}
				}

				result.forumgroups = new List<ForumGroupConfig>();
				text = GetOptionText(settings, "config_tabs_forum_groups");
				if (!string.IsNullOrEmpty(text))
				{
					// Each JSON setting must hold an array. For the forum group, group and map
					// settings, malformed JSON lets Newtonsoft's exception leave FromSettings, so
					// no result is returned.
					var items = JsonConvert.DeserializeObject<ForumGroupConfig[]>(text);
					result.forumgroups.AddRange(items);
				}

				result.groups = new List<GroupConfig>();
				text = GetOptionText(settings, "config_tabs_groups");
				if (!string.IsNullOrEmpty(text))
				{
					var items = JsonConvert.DeserializeObject<GroupConfig[]>(text);
					result.groups.AddRange(items);
				}

				result.topics = new List<TopicConfig>();
				text = GetOptionText(settings, "config_tabs_topic");
				if (!string.IsNullOrEmpty(text))
				{
					// Unlike the other JSON settings, a topic value that fails to deserialize is
					// swallowed here. topics stays empty and the remaining settings are still
					// read.
					try
					{
						var items = JsonConvert.DeserializeObject<TopicConfig[]>(text);
						result.topics.AddRange(items);
					}
					catch (Exception)
					{
					}
				}

				result.mapconfigs = new List<MapConfig>();
				text = GetOptionText(settings, "config_tabs_maps");
				if (!string.IsNullOrEmpty(text))
				{
					var items = JsonConvert.DeserializeObject<MapConfig[]>(text);
					result.mapconfigs.AddRange(items);
				}

				result.entities = new List<EntityConfig>();
				text = GetOptionText(settings, "config_tabs_entities");
				if (!string.IsNullOrEmpty(text))
				{
					// Same icon:text or icon:text:class format as the stack setting above, with
					// entries lacking a colon dropped.
					foreach (var item in text.Split(','))
					{
						var pair = item.Split(':');
						if (pair.Length > 1)
						{
							var config = new EntityConfig { Icon = pair[0], Text = pair[1] };
							if (pair.Length > 2)
							{
								config.IconClass = pair[2];
							}
							result.entities.Add(config);
						}
					}
				}

				text = GetOptionText(settings, "config_tabs_staff");
				if (!string.IsNullOrEmpty(text))
				{
					var list = new List<UIContentType>();
					foreach (var item in text.Split(','))
					{
						// The initial Groups value only fills the out parameter; entries that
						// TryParse rejects are skipped. Names match enum members ignoring case,
						// and duplicates are kept, so "groups,GROUPS" yields two Groups entries.
						var tab = UIContentType.Groups;
						var found = Enum.TryParse(item, true, out tab);
						if (found)
						{
							list.Add(tab);
						}
					}
					// Assigned only when something parsed, so a value with no valid names leaves
					// staff_tabs null rather than an empty list.
					if (list.Count > 0)
					{
						result.staff_tabs = list;
					}
				}

				// Parsed exactly like the staff tabs, with the same null result when no name
				// parses.
				text = GetOptionText(settings, "config_tabs_engage");
				if (!string.IsNullOrEmpty(text))
				{
					var list = new List<UIContentType>();
					foreach (var item in text.Split(','))
					{
						var tab = UIContentType.Groups;
						var found = Enum.TryParse(item, true, out tab);
						if (found)
						{
							list.Add(tab);
						}
					}
					if (list.Count > 0)
					{
						result.engage_tabs = list;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the value of the first setting whose name matches, ignoring case. Later
		/// duplicates are never seen, unlike the Any-based flags, which take notice of every
		/// duplicate. A missing setting, a null list or an empty name gives string.Empty.
		/// </summary>
		static string GetOptionText(List<FactionSetting> settings, string name)
		{
			if (settings != null && !string.IsNullOrEmpty(name))
			{
				var setting = settings.FirstOrDefault(x => string.Equals(name, x.name, StringComparison.OrdinalIgnoreCase));
				if (setting != null)
				{
					return setting.value;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Matches names the same way as IsOptionTrue. It returns defaultValue both when the name
		/// differs and when the value cannot be parsed as a bool; a parsed false comes back as
		/// false.
		/// </summary>
		static bool OptionBoolOrDefault(FactionSetting setting, string name, bool defaultValue)
		{
			if (setting != null && name != null && name.Equals(setting.name, StringComparison.OrdinalIgnoreCase))
			{
				var result = false;
				if (bool.TryParse(setting.value, out result))
				{
					return result;
				}
			}
			return defaultValue;
		}

		static bool IsOptionTrue(FactionSetting setting, string name)
		{
			// bool.TryParse accepts only "true" or "false" in any case, with optional surrounding
			// whitespace. Anything else, including null, falls through to false.
			if (setting != null && name != null && name.Equals(setting.name, StringComparison.OrdinalIgnoreCase))
			{
				var result = false;
				if (bool.TryParse(setting.value, out result))
				{
					return result;
				}
			}
			return false;
		}

		// For config settings which do not even have a value set, when the technical default is True
		static bool IsOptionTrueOrEmpty(FactionSetting setting, string name)
		{
			// Non-matching settings also return true here, so when combined with All, as for
			// rsvp_as_list, only an explicit parsable false gives false. A matching entry with a
			// null or unparsable value also counts as true.
			if (setting != null && name != null && name.Equals(setting.name, StringComparison.OrdinalIgnoreCase))
			{
				var result = false;
				if (bool.TryParse(setting.value, out result))
				{
					return result;
				}
			}
			return true;
		}

		static bool IsOptionTrue(AppLabelSetting setting, string name)
		{
			// Label-setting overload with the same rule: true only for a matching name whose value
			// parses as true.
			if (setting != null && name != null && name.Equals(setting.name, StringComparison.OrdinalIgnoreCase))
			{
				var result = false;
				if (bool.TryParse(setting.value, out result))
				{
					return result;
				}
			}
			return false;
		}
	}
}
