/*
 * Drives a forum list for one faction, showing recent threads, followed topics or all topics. The
 * constructor restores the last chosen filter from app preferences and works out which topic IDs
 * to include or exclude from the faction's forum groups. Start applies that filter, which clears
 * the list and starts a refresh. Refresh and paging pick a fetch by Filter and hand results to
 * callbacks that wrap each Thread or Topic in a ForumItem, so the list holds a single item type.
 * First pages pass through the OnDataRetrieved override, while later pages go straight to the base
 * class.
 */
using Talrolio.SDK.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.Native.Caching;

namespace Talrolio.Native.ViewModel
{
	public class ForumViewModel : BaseDataListViewModel<ForumItem, IForumView>
	{
		/// <summary>
		/// These values go into ForumItem.ui_token and tell the view whether an item carries a text
		/// message, a topic or a thread.
		/// </summary>
		public const string TOKEN_TEXT = "text";
		public const string TOKEN_TOPIC = "topic";
		public const string TOKEN_THREAD = "thread";

		// Localized Text
		public string Text_Recent { get { return TalrolioApp.GetLocalizedText(I18NToken.Recent, "recent"); } }
		public string Text_Following { get { return TalrolioApp.GetLocalizedText(I18NToken.Following, "following"); } }
		public string Text_All { get { return TalrolioApp.GetLocalizedText(I18NToken.AllTopics, "all topics"); } }
		public string Text_Title { get { return TalrolioApp.GetLocalizedText(I18NToken.Forum, "Forum"); } }
		public string Text_NoCurrentItems { get { return TalrolioApp.GetLocalizedText(I18NToken.NoPostsFoundForFilterMessage, "No items found for this filter."); } }

		public enum ForumFilter
		{
			Recent, All, Following
		}

		public FactionPublic Faction { get; set; }

		public ForumFilter Filter { get; protected set; }

		public bool IsManager { get; set; }

		public string IncludeTopicIDs { get; set; }

		public string ExcludeTopicIDs { get; set; }

		public override int ScrollThresholdCount { get { return TalrolioApp.AppConfig.Topics.ScrollThresholdCount; } }
		public override int ScrollThresholdSize { get { return TalrolioApp.AppConfig.Topics.ScrollThresholdSize; } }

		public ForumViewModel(IForumView view, FactionPublic faction, int? group_number)
			: base(view, nameof(ForumViewModel))
		{
			Faction = faction;

			// All is the fallback: the saved tab string is compared with the enum names, and an
			// empty or unknown value keeps All.
			Filter = ForumFilter.All;
			if (!string.IsNullOrEmpty(Container.TalrolioApp.AppPreferences.DefaultForumTab))
			{
				if (Container.TalrolioApp.AppPreferences.DefaultForumTab == ForumFilter.Recent.ToString())
				{
					Filter = ForumFilter.Recent;
				}
				else if (Container.TalrolioApp.AppPreferences.DefaultForumTab == ForumFilter.All.ToString())
				{
					Filter = ForumFilter.All;
				}
				else if (Container.TalrolioApp.AppPreferences.DefaultForumTab == ForumFilter.Following.ToString())
				{
					Filter = ForumFilter.Following;
				}
			}

			// Faction and Faction.config are dereferenced here and below, so a null faction
			// throws.
			IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);

			var forumGroups = new List<ForumGroupConfig>();
			if (Faction.config.forumgroups != null && Faction.config.forumgroups.Count > 0)
			{
				forumGroups.AddRange(Faction.config.forumgroups);
			}

			// With a group number, only that group's topic IDs are included and nothing is
			// excluded. For example, with groups {1,2} and {3} and group number 1, IncludeTopicIDs
			// becomes "3". If the index is not below the group count, IncludeTopicIDs is left
			// unset.
			if (group_number != null)
			{
				ExcludeTopicIDs = string.Empty;
				if (group_number.Value < forumGroups.Count)
				{
					IncludeTopicIDs = string.Join(",", forumGroups[group_number.Value].topic_ids);
				}
			}
			else {
				// Without a group number, every topic that belongs to any group is excluded. With
				// groups {1,2} and {3}, ExcludeTopicIDs is "1,2,3", and with no groups it is an
				// empty string.
				IncludeTopicIDs = string.Empty;
				var all_topic_ids = forumGroups.SelectMany(x => x.topic_ids).ToArray();
				ExcludeTopicIDs = string.Join(",", all_topic_ids);
			}
		}

		public override void Start()
		{
			ExecuteMethod(nameof(Start), () =>
			{
				// Passing false keeps the initial filter out of analytics. SetFilter also resets
				// Data and starts a refresh before base.Start runs.
				SetFilter(Filter, false);

				base.Start();
			});
		}

		public override string RefreshParameter { get { return Filter.ToString(); } }

		protected override Task PerformRefreshData(RequestToken requestToken, bool force)
		{
			return ExecuteFunction(nameof(PerformRefreshData), () =>
			{
				// Recent fetches threads using the Threads page size, while the other filters
				// fetch topics using the Topics page size. Every fetch starts at skip 0 and passes
				// the caller's force flag through.
				switch (Filter)
				{
					case ForumFilter.Recent:
						return TalrolioApp.ForumThreadsRecentFetchAsync(requestToken, Faction.faction_id, ExcludeTopicIDs, IncludeTopicIDs, true, force, 0, TalrolioApp.AppConfig.Threads.PageSize, OnThreadDataRetrieved);
					case ForumFilter.Following:
						return TalrolioApp.ForumTopicsFollowingFetchAsync(requestToken, Faction.faction_id, ExcludeTopicIDs, IncludeTopicIDs, true, force, 0, TalrolioApp.AppConfig.Topics.PageSize, OnTopicDataRetrieved);
					default:
						return TalrolioApp.ForumTopicsAllFetchAsync(requestToken, Faction.faction_id, ExcludeTopicIDs, IncludeTopicIDs, true, force, 0, TalrolioApp.AppConfig.Topics.PageSize, OnTopicDataRetrieved);
				}
			});
		}

		protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
		{
			return ExecuteFunction(nameof(PerformGetMoreData), () =>
			{
				// Paging mirrors the refresh switch, but it uses the caller's skip, never forces,
				// and routes results to the OnMore callbacks.
				switch (Filter)
				{
					case ForumFilter.Recent:
						return TalrolioApp.ForumThreadsRecentFetchAsync(requestToken, Faction.faction_id, ExcludeTopicIDs, IncludeTopicIDs, true, false, skip, TalrolioApp.AppConfig.Threads.PageSize, OnMoreThreadDataRetrieved);
					case ForumFilter.Following:
						return TalrolioApp.ForumTopicsFollowingFetchAsync(requestToken, Faction.faction_id, ExcludeTopicIDs, IncludeTopicIDs, true, false, skip, TalrolioApp.AppConfig.Topics.PageSize, OnMoreTopicDataRetrieved);
					default:
						return TalrolioApp.ForumTopicsAllFetchAsync(requestToken, Faction.faction_id, ExcludeTopicIDs, IncludeTopicIDs, true, false, skip, TalrolioApp.AppConfig.Topics.PageSize, OnMoreTopicDataRetrieved);
				}

			});
		}

		protected void OnThreadDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Thread> data)
		{
			ExecuteMethod(nameof(OnThreadDataRetrieved), () =>
			{
				// Stepping and paging are copied unchanged, so paging state from the thread result
				// carries over to the wrapped list.
				var new_data = new ListResult<ForumItem>()
				{
					stepping = data.stepping,
					paging = data.paging
				};

				foreach (var thread in data.items)
				{
					new_data.items.Add(new ForumItem() { ui_token = ForumViewModel.TOKEN_THREAD, thread = thread });
				}

				// This class's override is called, so an empty result gets the no-items text
				// row.
				OnDataRetrieved(requestToken, live_data, new_data);
			});
		}

		protected void OnMoreThreadDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Thread> data)
		{
			ExecuteMethod(nameof(OnMoreThreadDataRetrieved), () =>
			{
				var new_data = new ListResult<ForumItem>()
				{
					stepping = data.stepping,
					paging = data.paging
				};

				foreach (var thread in data.items)
				{
					new_data.items.Add(new ForumItem() { ui_token = ForumViewModel.TOKEN_THREAD, thread = thread });
				}

				// The base class is called directly, so an empty later page adds no no-items row
				// below rows that are already shown.
				base.OnMoreDataRetrieved(requestToken, live_data, new_data);
			});
		}

		protected void OnTopicDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Topic> data)
		{
			ExecuteMethod(nameof(OnTopicDataRetrieved), () =>
			{
				var new_data = new ListResult<ForumItem>()
				{
					stepping = data.stepping,
					paging = data.paging
				};

				foreach (var topic in data.items)
				{
					new_data.items.Add(new ForumItem() { ui_token = ForumViewModel.TOKEN_TOPIC, topic = topic });
				}

				// This class's override is called, so an empty result gets the no-items text
				// row.
				OnDataRetrieved(requestToken, live_data, new_data);
			});
		}

		protected void OnMoreTopicDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Topic> data)
		{
			ExecuteMethod(nameof(OnMoreTopicDataRetrieved), () =>
			{
				var new_data = new ListResult<ForumItem>()
				{
					stepping = data.stepping,
					paging = data.paging
				};

				foreach (var topic in data.items)
				{
					new_data.items.Add(new ForumItem() { ui_token = ForumViewModel.TOKEN_TOPIC, topic = topic });
				}

				base.OnMoreDataRetrieved(requestToken, live_data, new_data);
			});
		}

		protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<ForumItem> data)
		{
			ExecuteMethod(nameof(OnDataRetrieved), () =>
			{
				// Both the thread and topic first-page callbacks arrive here. The placeholder is
				// added to data.items itself before the list is passed on, so the base class
				// receives one text item instead of an empty list.
				if (data.items.Count == 0)
				{
					data.items.Add(new ForumItem() { ui_token = ForumViewModel.TOKEN_TEXT, text = Text_NoCurrentItems });
				}

				base.OnDataRetrieved(requestToken, live_data, data);
			});
		}

		/// <summary>
		/// Filter is set before DoRefreshData so that PerformRefreshData picks the fetch for the
		/// new filter. Data is cleared first so rows from the previous filter are not shown while
		/// loading.
		/// </summary>
		public void SetFilter(ForumFilter filter, bool userGenerated)
		{
			ExecuteMethod(nameof(SetFilter), delegate
			{
				Filter = filter;

				Data = new List<ForumItem>();
				View.RenderFilter(true);

				DoRefreshData(false, false);

				// The callback returns true only when the stored tab differs from the new filter,
				// which signals whether the preferences changed. The chosen tab becomes the
				// default the constructor reads next time.
				TalrolioApp.ApplyAppPreferences(arg => {
					if (arg.DefaultForumTab != filter.ToString()) {
						arg.DefaultForumTab = filter.ToString();
						return true;
					} else return false;
				});

				if(userGenerated) {
					TalrolioApp.ViewPlatform.Analytics.TrackFilter("Forum", filter.ToString());
				}
			});
		}
	}

	/// <summary>
	/// Each ForumItem built in this file sets exactly one of text, topic or thread, matching the
	/// TOKEN value in ui_token.
	/// </summary>
	public class ForumItem : SDKModel
	{
		public string ui_token { get; set; }
		public string text { get; set; }
		public Topic topic { get; set; }
		public Thread thread { get; set; }
	}
}
