/*
 * Drives a paged list of a faction group's activity, turning each fetched activity record into a
 * GroupItem whose ui_token names its kind. Paging runs on a server-returned cursor. MultiIndex is
 * sent with every fetch and replaced by the meta that comes back with each page, and a refresh
 * rebuilds it so the next fetch starts over. Both fetch paths convert the raw results the same
 * way, then hand off to the base list's first-page or next-page handler. An empty first page gets
 * a single text row instead. Side helpers clear a pending bulletin notification and list this
 * faction's unfinished media uploads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native.Caching;
using Talrolio.Native.Services.MediaUploader;

namespace Talrolio.Native
{
    public class GroupDetailViewModel : BaseDataListViewModel<GroupItem>
    {
        /// <summary>
        /// Values stored in GroupItem.ui_token: TOKEN_TEXT marks the placeholder row added when a
        /// first page is empty, and the others mark the kind of each converted activity.
        /// </summary>
        public const string TOKEN_TEXT = "text";
        public const string TOKEN_BULLETIN = "bulletin";
        public const string TOKEN_FEED = "feed";
        public const string TOKEN_FORM = "form";

        /// <summary>
        /// Picks the group by its position in Faction.config.groups and takes the id of the first
        /// entry in that config's nested groups list; for example, group_number 1 with two
        /// configured groups uses the second config. If group_number is past the end, GroupID stays
        /// Guid.Empty. GroupName is not set here, so Text_Title comes out empty for this
        /// constructor.
        /// </summary>
        public GroupDetailViewModel(IDataListViewModelView<GroupItem> view, FactionPublic faction, int group_number) : base(view, "GroupDetailViewModel")
        {
            Faction = faction;

            var allGroups = new List<GroupConfig>();
            if(Faction.config.groups != null && Faction.config.groups.Count > 0)
            {
                allGroups.AddRange(Faction.config.groups);
            }
            if(group_number < allGroups.Count)
            {
                GroupID = allGroups[group_number].groups.FirstOrDefault().id;
            }

            MediaViewModel = new MediaViewModel(view);

            IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);

            // Initial cursor for the first fetch; each later fetch replaces it with the meta
            // returned by the server.
            MultiIndex = new GroupActivityInput()
            {
                specific_group_id = GroupID,
                take = TalrolioApp.AppConfig.Groups.PageSize,
            };
        }

        public GroupDetailViewModel(IDataListViewModelView<GroupItem> view, FactionPublic faction, Guid group_id, string group_name) : base(view, "GroupDetailViewModel")
        {
            Faction = faction;
            GroupID = group_id;
            GroupName = group_name;

            MultiIndex = new GroupActivityInput()
            {
                specific_group_id = group_id,
                take = TalrolioApp.AppConfig.Groups.PageSize,
            };

            MediaViewModel = new MediaViewModel(view);

            IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);

            var allGroups = new List<ForumGroupConfig>();
            if(Faction.config.forumgroups != null && Faction.config.forumgroups.Count > 0)
            {
                allGroups.AddRange(Faction.config.forumgroups);
            }
        }

        #region Properties

        public string Text_MustSelectTerm
        {
            get
            {
                // The localized text is expected to carry a {0} slot, which is filled with the
                // faction's own word for a term.
                var str = TalrolioApp.GetLocalizedText(I18NToken.MustSelectTerm, "You must select a {0}");
                return String.Format(str, Faction.naming.term);
            }
        }
        public string Text_Title { get { return (GroupName ?? String.Empty).ToUpper(); } }

        public string Text_NoActivity
        {
            get
            {
                // The fallback text has no {0}, so Faction.naming.groups only appears when the
                // localized text contains a placeholder.
                var str = TalrolioApp.GetLocalizedText(I18NToken.NoActivityAppropriateBody, "It looks like you don't have any activity.");
                return String.Format(str, Faction.naming.groups);
            }
        }
        public string Text_AddPhoto { get { return TalrolioApp.GetLocalizedText(I18NToken.PostCommentAddPhotoLink, "add photo"); } }
        public string Text_AddVideo { get { return TalrolioApp.GetLocalizedText(I18NToken.PostCommentAddVideoLink, "add video"); } }
        public string Text_AddPost { get { return TalrolioApp.GetLocalizedText(I18NToken.PostCommentAddPost, "add post"); } }

        public FactionPublic Faction { get; set; }

        public string GroupName { get; protected set; }

        public Guid GroupID { get; protected set; }

        public GroupActivityInput MultiIndex { get; set; }

        public MediaViewModel MediaViewModel { get; set; }

        public bool IsManager { get; set; }

        public int ImageUploadSize_Width
        {
            get { return TalrolioApp.AppConfig.ImageUploadSize_Width; }
        }

        public int ImageUploadSize_Height
        {
            get { return TalrolioApp.AppConfig.ImageUploadSize_Height; }
        }

        public override int ScrollThresholdCount
        {
            get { return TalrolioApp.AppConfig.Groups.ScrollThresholdCount; }
        }

        public override int ScrollThresholdSize
        {
            get { return TalrolioApp.AppConfig.Groups.ScrollThresholdSize; }
        }

        #endregion

        #region Lifecycle

        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                base.Start();
            });
        }

        #endregion

        #region Networking

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                // A refresh throws away the paging cursor and starts from the first page.
                // Without this, the refresh would carry on from the last page fetched.
                {
                    MultiIndex = new GroupActivityInput()
                    {
                        specific_group_id = GroupID,
                        take = TalrolioApp.AppConfig.Groups.PageSize,
                    };
                }
                // Differs from the next-page call only in the two flags (true and force here,
                // false and false there) and in the callback. OnActivityDataRetrieved converts the
                // results before the base list sees them.
                return TalrolioApp.GroupsActivityFetchAsync(requestToken, Faction.faction_id, MultiIndex, true, force, new FetchedRequestDelegate<ListResult<SDK.Models.Responses.GroupActivityInfo, SDK.Models.Requests.GroupActivityInput>>(OnActivityDataRetrieved));
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformGetMoreData), () =>
            {
                // The skip count from the base list is not used; the position comes from
                // MultiIndex, the cursor saved from the last page.
                return TalrolioApp.GroupsActivityFetchAsync(requestToken, Faction.faction_id, MultiIndex, false, false, new FetchedRequestDelegate<ListResult<SDK.Models.Responses.GroupActivityInfo, SDK.Models.Requests.GroupActivityInput>>(OnMoreActivityDataRetrieved));
            });
        }

        protected void OnActivityDataRetrieved(RequestToken requestToken, bool live_data, ListResult<SDK.Models.Responses.GroupActivityInfo, SDK.Models.Requests.GroupActivityInput> data)
        {
            ExecuteMethod(nameof(OnActivityDataRetrieved), () =>
            {
                // Stores the server's cursor so the next PerformGetMoreData continues after this
                // page.
                MultiIndex = data.meta;

                var converted = new ListResult<GroupItem>()
                {
                    stepping = data.stepping,
                    paging = data.paging,
                };
                foreach(var x in data.items)
                {
                    var item = new GroupItem()
                    {
                        activity = x,
                    };

                    // The checks run in order and each overwrites the last, so an activity with
                    // several parts is tagged feed over form over bulletin. One with none of them
                    // keeps whatever ui_token a new GroupItem starts with.
                    if(x.bulletin != null)
                    {
                        item.ui_token = TOKEN_BULLETIN;
                    }

                    if(x.form != null)
                    {
                        item.ui_token = TOKEN_FORM;
                    }

                    if(x.feeditem != null)
                    {
                        item.ui_token = TOKEN_FEED;
                    }

                    converted.items.Add(item);
                }

                OnDataRetrieved(requestToken, live_data, converted);
            });
        }

        /// <summary>
        /// Does the same conversion as OnActivityDataRetrieved but appends through
        /// OnMoreDataRetrieved, so an empty next page adds no placeholder row.
        /// </summary>
        protected void OnMoreActivityDataRetrieved(RequestToken requestToken, bool live_data, ListResult<SDK.Models.Responses.GroupActivityInfo, SDK.Models.Requests.GroupActivityInput> data)
        {
            ExecuteMethod(nameof(OnMoreActivityDataRetrieved), () =>
            {
                MultiIndex = data.meta;

                var converted = new ListResult<GroupItem>()
                {
                    stepping = data.stepping,
                    paging = data.paging,
                };
                foreach (var x in data.items)
                {
                    var item = new GroupItem()
                    {
                        activity = x,
                    };

                    if (x.bulletin != null)
                    {
                        item.ui_token = TOKEN_BULLETIN;
                    }

                    if (x.form != null)
                    {
                        item.ui_token = TOKEN_FORM;
                    }

                    if (x.feeditem != null)
                    {
                        item.ui_token = TOKEN_FEED;
                    }

                    converted.items.Add(item);
                }

                OnMoreDataRetrieved(requestToken, live_data, converted);
            });
        }

        protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<GroupItem> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                // An empty first page becomes one text row showing Text_NoActivity, so the list is
                // not left blank after a refresh.
                if(data.items.Count == 0)
                {
                    data.items.Add(new GroupItem() { ui_token = TOKEN_TEXT, text = Text_NoActivity });
                }

                base.OnDataRetrieved(requestToken, live_data, data);
            });
        }

        #endregion

        #region Bulletin Helpers

        public void ClearBulletinNotificationIfNeeded()
        {
            ExecuteMethodOrSkip(nameof(ClearBulletinNotificationIfNeeded), () =>
            {
                // Reads the cached notification counts for this faction.
                var notifications = TalrolioApp.NotificationResultCacheGet(Faction.faction_id);
                // Asks for a notification input update only when there are new bulletins, and
                // skips the call otherwise.
                if(notifications.bulletins_new > 0)
                {
                    TalrolioApp.NotificationInputUpdateValue(Faction.faction_id, (input, output) =>
                    {
                        return true;
                    });
                }
            });
        }

        #endregion

        #region Media

        public System.Collections.Generic.List<UploadRequest> GetActiveUploadRequests()
        {
            return ExecuteFunction(nameof(GetActiveUploadRequests), () =>
            {
                var uploader = Container.MediaUploader();
                if(uploader == null)
                {
                    // With no uploader available, an empty list is returned rather than null.
                    return new List<UploadRequest>();
                }

                var requests = uploader.GetRequests();
                // Keeps requests whose GroupID string equals the faction id's string form and that
                // have not succeeded. A null Succeeded counts as false, so pending uploads are
                // included.
                return requests.Where(x => x.GroupID == Faction.faction_id.ToString() && x.Succeeded.GetValueOrDefault() == false).ToList();
            });
        }

        #endregion
    }
}
