/*
 * Drives a faction's group screen in three list modes: recent activity, the user's own groups, and
 * the groups available to join. Start loads the writable groups and then applies the current
 * filter, which clears Data, re-renders the filter control and starts a refresh. A refresh first
 * re-binds the view from the cache kept for the active mode, then fetches fresh data. The
 * retrieval callbacks wrap each SDK record in a GroupItem tagged with a ui_token, then either
 * replace the mode's cache (first page) or append to it (more pages) before passing the items to
 * the base. Recent activity pages with the MultiIndex cursor taken from each response rather than
 * with a skip count.
 */
namespace Talrolio.Native
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	using Talrolio.SDK;
	using Talrolio.SDK.Models;
	using Talrolio.SDK.Models.Requests;
	using Talrolio.SDK.Models.Responses;
	using Talrolio.Native.Caching;

	using Newtonsoft.Json;

	public class GroupsViewModel : BaseDataListViewModel<GroupItem, IGroupView>
	{
		/// <summary>
		/// Values for GroupItem.ui_token that tell the view which layout a row needs; TOKEN_TEXT
		/// marks the placeholder message row added when a first page comes back empty.
		/// </summary>
		public const string TOKEN_TEXT = "text";
		public const string TOKEN_BULLETIN = "bulletin";
		public const string TOKEN_FEED = "feed";
		public const string TOKEN_FORM = "form";
		public const string TOKEN_GROUP_MEMBER = "member";
		public const string TOKEN_GROUP = "group";

		// These are cached values used for quick UI responses
		ListResult<GroupItem> _groupMemberData;
		/// <summary>
		/// One cache per filter: _groupMemberData for My, this one for Recent and _groupData for
		/// All. A first-page callback replaces it and a more-data callback appends to it.
		/// </summary>
		ListResult<GroupItem> _groupActivityData;
		ListResult<GroupItem> _groupData;

		/// <summary>
		/// MultiIndex starts with only take set to the configured page size. IsManager is evaluated
		/// once here from the current account.
		/// </summary>
		public GroupsViewModel(IGroupView view, FactionPublic faction) : base(view, $"{nameof(GroupsViewModel)}")
		{
			Faction = faction;
			Filter = GroupFilter.Recent;
			MultiIndex = new GroupActivityInput
			{
				take = TalrolioApp.AppConfig.Groups.PageSize
			};
			IsManager = TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);

			MediaViewModel = new MediaViewModel(view);
		}
		#region "ViewModel State"
		#region "UI Text Properties"
		public string Text_RequestSuccess { get { return TalrolioApp.GetLocalizedText(I18NToken.GROUPS_SUCCESS_REQUEST, "Request to join has been submitted."); } }
		public string Text_JoinSuccess { get { string str = TalrolioApp.GetLocalizedText(I18NToken.GROUPS_SUCCESS_JOIN, "You have joined the {0}!"); return string.Format(str, Faction.naming.group); } }
		public string Text_LeaveSuccess { get { string str = TalrolioApp.GetLocalizedText(I18NToken.GROUPS_SUCCESS_LEAVE, "You have left the {0}!"); return string.Format(str, Faction.naming.group); } }
		/// <summary>
		/// Returned unformatted, so the caller must supply the value for {0}.
		/// </summary>
		public string Text_ConfirmLeave { get { return TalrolioApp.GetLocalizedText(I18NToken.GROUPS_CONFIRM_LEAVE, "Are you sure you want to leave '{0}'?"); } }

		// For Media Selection
		public string Text_MustSelectTarget { get { return TalrolioApp.GetLocalizedText(I18NToken.MEDIA_VALIDATE_TARGET, "You must select a target"); } }
		public string Text_UnableToLoadGroups { get { return TalrolioApp.GetLocalizedText(I18NToken.GROUPS_UNABLE_TO_LOAD, "Unable to load groups. Please refresh and try again."); } }

		// For Media Upload
		public string Text_AddPhoto { get { return TalrolioApp.GetLocalizedText(I18NToken.AddPhoto, "add photo"); } }
		public string Text_AddVideo { get { return TalrolioApp.GetLocalizedText(I18NToken.AddVideo, "add video"); } }
		public string Text_AddText { get { return TalrolioApp.GetLocalizedText(I18NToken.ADD_TEXT, "add text"); } }

		// For Filter Dialog
		public string Text_ShowRecent { get { return TalrolioApp.GetLocalizedText(I18NToken.GROUPS_SHOW_RECENT, "Show Recent Activity"); } }
		public string Text_ShowMyGroups { get { return TalrolioApp.GetLocalizedText(I18NToken.GROUPS_SHOW_MY_GROUPS, "Show My Groups"); } }
		public string Text_ShowAllGroups { get { return TalrolioApp.GetLocalizedText(I18NToken.GROUPS_SHOW_ALL_GROUPS, "Show Available Groups"); } }

		/// <summary>
		/// Uses the faction's own plural wording for groups, upper-cased, rather than a localized
		/// string.
		/// </summary>
		public string Text_Title { get { return Faction.naming.groups.ToUpper(); } }
		public string Text_NoCurrentGroups { get { string str = TalrolioApp.GetLocalizedText(I18NToken.GROUPS_RAFT_CURRENT, "It looks like you aren't in any {0}. Check out the available groups."); return string.Format(str, Faction.naming.groups); } }
		public string Text_NoAvailableGroups { get { string str = TalrolioApp.GetLocalizedText(I18NToken.GROUPS_RAFT_AVAILABLE, "It looks like there aren't any available {0} to join."); return string.Format(str, Faction.naming.groups); } }
		public string Text_NoActivity { get { string str = TalrolioApp.GetLocalizedText(I18NToken.GROUPS_RAFT_ACTIVITY, "It looks like you don't have any activity."); return string.Format(str, Faction.naming.groups); } }

		public int ImageUploadSize_Width { get { return TalrolioApp.AppConfig.ImageUploadSize_Width; } }
		public int ImageUploadSize_Height { get { return TalrolioApp.AppConfig.ImageUploadSize_Height; } }
		#endregion
		public MediaViewModel MediaViewModel { get; set; }
		public FactionPublic Faction { get; set; }
		public GroupFilter Filter { get; protected set; }
		public GroupActivityInput MultiIndex { get; set; }
		/// <summary>
		/// Recent is the constructor default. Every switch on Filter sends an unlisted value down
		/// the All branch.
		/// </summary>
		public enum GroupFilter
		{
			Recent	= 0, // Default
			My 		= 1,
			All 	= 2,
		}
		public bool IsManager { get; set; }

		public List<GroupMember> WritableGroups { get; set; } // A List of Groups from my_groups that I have write access to

		/// <summary>
		/// Both thresholds come from the Groups section of the app config; the base class decides
		/// how they are used.
		/// </summary>
		public override int ScrollThresholdCount
		{
			get
			{
				return TalrolioApp.AppConfig.Groups.ScrollThresholdCount;
			}
		}
		public override int ScrollThresholdSize
		{
			get
			{
				return TalrolioApp.AppConfig.Groups.ScrollThresholdSize;
			}
		}
		#endregion
		/// <summary>
		/// GetWritableGroups returns a Task that is discarded here, so the writable list can arrive
		/// after the first refresh. SetFilter with false starts that refresh without logging
		/// analytics, and it does so before base.Start runs.
		/// </summary>
		public override void Start()
		{
			ExecuteMethod(nameof(Start), () =>
			{
				GetWritableGroups(false);
				SetFilter(Filter, false);

				base.Start();
			});
		}
		/// <summary>
		/// Reports the filter name, for example "Recent" for GroupFilter.Recent, as the refresh
		/// parameter.
		/// </summary>
		public override string RefreshParameter
		{
			get
			{
				return Filter.ToString();
			}
		}
		/// <summary>
		/// Binds any cached list for the active mode straight away, then returns the fetch task
		/// whose callback replaces it with fresh data.
		/// </summary>
		protected override Task PerformRefreshData(RequestToken requestToken, bool force)
		{
			return ExecuteFunction(nameof(PerformRefreshData), () =>
			{
				switch (Filter)
				{
					case GroupFilter.My:
						// If I have cached data, I should show it immediately before fetching the new data
						if (_groupMemberData != null)
						{
							Data = _groupMemberData.items;
							View.BindData(true, _groupMemberData.items);
						}
						break;
					case GroupFilter.Recent:
						// If I have cached data, I should show it immediately before fetching the new data
						if (_groupActivityData != null)
						{
							Data = _groupActivityData.items;
							View.BindData(true, _groupActivityData.items);
						}
						break;
					case GroupFilter.All:
					default:
						// If I have cached data, I should show it immediately before fetching the new data
						if (_groupData != null)
						{
							Data = _groupData.items;
							View.BindData(true, _groupData.items);
						}
						break;
				}
				// My asks for up to 500 members in one request instead of a page. Recent rebuilds
				// MultiIndex so a refresh starts from the first page instead of continuing from
				// the last cursor.
				switch (Filter)
				{
					case GroupFilter.My:
						return TalrolioApp.GroupsCurrentFetchAsync(requestToken, Faction.faction_id, true, force, 0, 500,
							OnGroupMemberDataRetrieved);
					case GroupFilter.Recent:
						MultiIndex = new GroupActivityInput
						{
							take = TalrolioApp.AppConfig.Groups.PageSize
						};
						return TalrolioApp.GroupsActivityFetchAsync(requestToken, Faction.faction_id, MultiIndex, true, force,
							OnActivityDataRetrieved);
					case GroupFilter.All:
					default:
						return TalrolioApp.GroupsAvailableFetchAsync(requestToken, Faction.faction_id, true, force, 0, TalrolioApp.AppConfig.Groups.PageSize,
							OnGroupDataRetrieved);
				}
			});
		}
		/// <summary>
		/// My and All page with skip and the configured page size. Recent ignores skip and
		/// continues from the MultiIndex cursor set by the last activity response.
		/// </summary>
		protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
		{
			return ExecuteFunction(nameof(PerformGetMoreData), () =>
			{
				switch (Filter)
				{
					case GroupFilter.My:
						return TalrolioApp.GroupsCurrentFetchAsync(requestToken, Faction.faction_id, false, false, skip, TalrolioApp.AppConfig.Groups.PageSize,
							OnMoreGroupMemberDataRetrieved);
					case GroupFilter.Recent:
						return TalrolioApp.GroupsActivityFetchAsync(requestToken, Faction.faction_id, MultiIndex, false, false,
							OnMoreActivityDataRetrieved);
					case GroupFilter.All:
					default:
						return TalrolioApp.GroupsAvailableFetchAsync(requestToken, Faction.faction_id, false, false, skip, TalrolioApp.AppConfig.Groups.PageSize,
							OnMoreGroupDataRetrieved);
				}
			});
		}
		/// <summary>
		/// Wraps each membership as a TOKEN_GROUP_MEMBER item and stores the result as the My
		/// cache. The list passed to OnDataRetrieved is the cached one, so a placeholder added
		/// there also ends up in the cache.
		/// </summary>
		protected void OnGroupMemberDataRetrieved(RequestToken requestToken, bool live_data, ListResult<GroupMember> data)
		{
			ExecuteMethod(nameof(OnGroupMemberDataRetrieved), () =>
			{
				var items = new ListResult<GroupItem>();
				// Paging and stepping are carried over from the SDK result so that the next
				// more-data request continues from the right place.
				items.stepping = data.stepping;
				items.paging = data.paging;

				foreach (var item in data.items)
				{
					items.items.Add(new GroupItem
					{
						ui_token = TOKEN_GROUP_MEMBER,
						group_member = item
					});
				}

				// This is the stored list which lets me quickly respond with data if I look around
				this._groupMemberData = items;

				OnDataRetrieved(requestToken, live_data, items);
			});
		}
		protected void OnMoreGroupMemberDataRetrieved(RequestToken requestToken, bool live_data, ListResult<GroupMember> data)
		{
			ExecuteMethod(nameof(OnMoreGroupMemberDataRetrieved), () =>
			{
				var items = new ListResult<GroupItem>();
				items.stepping = data.stepping;
				items.paging = data.paging;

				foreach (var item in data.items)
				{
					items.items.Add(new GroupItem
					{
						ui_token = TOKEN_GROUP_MEMBER,
						group_member = item
					});
				}

				// Since I was given more data, I should make sure my cached, in-memory data is adjusted
				if (_groupMemberData != null)
				{
					// The cache is extended only if a first page created it. The same GroupItem
					// instances go both into the cache and to the base.
					this._groupMemberData.items.AddRange(items.items);
				}

				OnMoreDataRetrieved(requestToken, live_data, items);
			});
		}
		/// <summary>
		/// All-mode counterpart of OnGroupMemberDataRetrieved: wraps each Group as a TOKEN_GROUP
		/// item and stores the result as the All cache.
		/// </summary>
		protected void OnGroupDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Group> data)
		{
			ExecuteMethod(nameof(OnGroupDataRetrieved), () =>
			{
				var items = new ListResult<GroupItem>();
				items.stepping = data.stepping;
				items.paging = data.paging;
				foreach (var item in data.items)
				{
					items.items.Add(new GroupItem
					{
						ui_token = TOKEN_GROUP,
						group = item
					});
				}

				this._groupData = items;

				OnDataRetrieved(requestToken, live_data, items);
			});
		}
		protected void OnMoreGroupDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Group> data)
		{
			ExecuteMethod(nameof(OnMoreGroupDataRetrieved), () =>
			{
				var items = new ListResult<GroupItem>();
				items.stepping = data.stepping;
				items.paging = data.paging;
				foreach (var item in data.items)
				{
					items.items.Add(new GroupItem
					{
						ui_token = TOKEN_GROUP,
						group = item
					});
				}

				// Since I was given more data, I should make sure my cached, in-memory data is adjusted
				if (_groupData != null)
				{
					this._groupData.items.AddRange(items.items);
				}

				OnMoreDataRetrieved(requestToken, live_data, items);
			});
		}
		protected void OnActivityDataRetrieved(RequestToken requestToken, bool live_data, ListResult<GroupActivityInfo, GroupActivityInput> data)
		{
			ExecuteMethod(nameof(OnActivityDataRetrieved), () =>
			{
				// This is populated for "More Content" scenarios
				MultiIndex = JsonConvert.DeserializeObject<GroupActivityInput>(JsonConvert.SerializeObject(data.meta));
				// The JSON round-trip gives MultiIndex its own copy of the response meta. take is
				// then set back to the page size for the next request.
				MultiIndex.take = TalrolioApp.AppConfig.Groups.PageSize;

				var items = new ListResult<GroupItem>();
				items.stepping = data.stepping;
				items.paging = data.paging;

				foreach (var item in data.items)
				{
					var modified = new GroupItem
					{
						activity = item
					};
					// The checks run in order and the last match wins, so feeditem beats form and
					// form beats bulletin. An item with none of the three keeps whatever ui_token
					// GroupItem defaults to.
					if (item.bulletin != null)
					{
						modified.ui_token = TOKEN_BULLETIN;
					}
					if (item.form != null)
					{
						modified.ui_token = TOKEN_FORM;
					}
					if (item.feeditem != null)
					{
						modified.ui_token = TOKEN_FEED;
					}
					items.items.Add(modified);
				}

				// This is the stored list which lets me quickly respond with data if I look around
				this._groupActivityData = items;

				OnDataRetrieved(requestToken, live_data, items);
			});
		}
		/// <summary>
		/// Uses the response meta object itself as the next cursor. Items are tagged the same way
		/// as in OnActivityDataRetrieved and are appended to the Recent cache.
		/// </summary>
		protected void OnMoreActivityDataRetrieved(RequestToken requestToken, bool live_data, ListResult<GroupActivityInfo, GroupActivityInput> data)
		{
			ExecuteMethod(nameof(OnMoreActivityDataRetrieved), () =>
			{
				// This is populated for "More Content" scenarios
				MultiIndex = data.meta;

				var items = new ListResult<GroupItem>();
				items.stepping = data.stepping;
				items.paging = data.paging;

				foreach (var item in data.items)
				{
					var modified = new GroupItem
					{
						activity = item
					};
					if (item.bulletin != null)
					{
						modified.ui_token = TOKEN_BULLETIN;
					}
					if (item.form != null)
					{
						modified.ui_token = TOKEN_FORM;
					}
					if (item.feeditem != null)
					{
						modified.ui_token = TOKEN_FEED;
					}
					items.items.Add(modified);
				}

				// Since I was given more data, I should make sure my cached, in-memory data is adjusted
				if (_groupActivityData != null)
				{
					this._groupActivityData.items.AddRange(items.items);
				}

				OnMoreDataRetrieved(requestToken, live_data, items);
			});
		}
		/// <summary>
		/// Runs only on first-page results. An empty page becomes a single TOKEN_TEXT row whose
		/// message depends on the filter. Because data.items is the same list held in the mode's
		/// cache, the cache keeps that row too.
		/// </summary>
		protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<GroupItem> data)
		{
			ExecuteMethod(nameof(OnDataRetrieved), () =>
			{
				if (data.items.Count == 0)
				{
					switch (Filter)
					{
						case GroupFilter.My:
							data.items.Add(new GroupItem
							{
								ui_token = TOKEN_TEXT,
								text = Text_NoCurrentGroups
							});
							break;
						case GroupFilter.Recent:
							data.items.Add(new GroupItem
							{
								ui_token = TOKEN_TEXT,
								text = Text_NoActivity
							});
							break;
						case GroupFilter.All:
						default:
							data.items.Add(new GroupItem
							{
								ui_token = TOKEN_TEXT,
								text = Text_NoAvailableGroups
							});
							break;
					}
				}
				// Everything is set and ready to go.
				base.OnDataRetrieved(requestToken, live_data, data);
			});
		}

		/// <summary>
		/// The fetch is skipped when a non-empty list is already held, unless force is set; an
		/// empty result therefore triggers a refetch on every call. Only memberships with the Admin
		/// or Writer role are kept, and the request uses RequestToken.Empty.
		/// </summary>
		public Task GetWritableGroups(bool force)
		{
			return ExecuteFunction(nameof(GetWritableGroups), () =>
			{
				if (force || WritableGroups == null || WritableGroups.Count == 0)
				{
					FetchedRequestDelegate<ListResult<GroupMember>> dlr = (requestToken, isFreshData, foundData) =>
					{
						this.WritableGroups = foundData.items.Where(x => x.role == GroupMemberRole.Admin || x.role == GroupMemberRole.Writer).ToList();
					};
					return TalrolioApp.GroupsCurrentFetchAsync(RequestToken.Empty, Faction.faction_id,
						true, false, 0, 500,
						dlr);
				}
				// Completed task returned when no fetch is needed.
				return Task.FromResult(true);
			});
		}
		/// <summary>
		/// Builds a membership with a new id, the current account and the current UTC time. On
		/// success, only the first loaded item for that group has is_member set in memory; the view
		/// is not re-bound here.
		/// </summary>
		public Task<ActionResult> JoinGroup(Guid group_id)
		{
			return ExecuteFunctionAsync(nameof(JoinGroup), async () =>
			{
				var member = new GroupMember
				{
					group_member_id = Guid.NewGuid(),
					account_id = TalrolioApp.CurrentAccount.account_id,
					group_id = group_id,
					added_utc = DateTime.UtcNow
				};
				var result = await TalrolioApp.GroupMemberEnsureAsync(Faction.faction_id, member);
				if (result.IsSuccess())
				{
					var matching = this.Data.FirstOrDefault(x => x.group != null && x.group.group_id == group_id);
					if (matching != null && matching.group != null)
					{
						matching.group.is_member = true;
					}
				}

				return result;
			});
		}
		/// <summary>
		/// On success, is_member is cleared on the first loaded item whose group matches; the view
		/// is not re-bound here.
		/// </summary>
		public Task<ActionResult> LeaveGroup(Guid group_id)
		{
			return ExecuteFunctionAsync(nameof(LeaveGroup), async () =>
			{
				var result = await TalrolioApp.GroupMemberLeaveAsync(Faction.faction_id, group_id);
				if (result.IsSuccess())
				{
					var matching = this.Data.FirstOrDefault(x => x.group != null && x.group.group_id == group_id);
					if (matching != null)
					{
						matching.group.is_member = false;
					}
				}

				return result;
			});
		}

		/// <summary>
		/// Data is emptied before the refresh so that items from the previous mode don't stay
		/// behind. The refresh then shows the new mode's cache, if any. userGenerated only decides
		/// whether the filter change is sent to analytics.
		/// </summary>
		public void SetFilter(GroupFilter groupFilter, bool userGenerated)
		{
			ExecuteMethod(nameof(SetFilter), () =>
			{
				Filter = groupFilter;
				this.Data = new List<GroupItem>();
				this.View.RenderFilter(true);
				DoRefreshData(false, false);

				if (userGenerated)
				{
					TalrolioApp.ViewPlatform.Analytics.TrackFilter("Group", groupFilter.ToString());
				}
			});
		}

		/// <summary>
		/// Calls the notification update only when the cached notification result for this faction
		/// reports more than zero new bulletins.
		/// </summary>
		public void ClearBulletinNotificationIfNeeded()
		{
			ExecuteMethodOrSkip(nameof(ClearBulletinNotificationIfNeeded), () =>
			{
				if (TalrolioApp.NotificationResultCacheGet(Faction.faction_id).bulletins_new > 0)
				{
					TalrolioApp.NotificationInputUpdateValue(Faction.faction_id, (input, output) =>
					{
						return true;
					});
				}
			});
		}
	}
}
