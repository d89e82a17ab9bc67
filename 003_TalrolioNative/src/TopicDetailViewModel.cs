/*
 * Lists the threads of one forum topic with a sort order, a tag filter and a search string, and
 * starts new threads in it. The topic is either given directly or loaded by id, and EnsureTopic
 * lets every caller share one load. Start, RefreshTags and PerformRefreshData wait for it, while
 * PerformGetMoreData expects Topic to be loaded already. SetSort, SetFilter and DoSearch change
 * the query state and start a refresh. Both fetch methods turn OrderBy into a sort field and a
 * direction. Refresh results get a header item holding the Topic, and every item gets a link back
 * to the Topic before binding.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Newtonsoft.Json;

namespace Talrolio.Native
{
    public class TopicDetailViewModel : BaseDataListViewModel<SDK.Models.Thread>
    {
        /// <summary>
        /// An empty id means "no tag filter". The same instance stays the first entry of Tags, so
        /// selecting it clears the filter.
        /// </summary>
        IDPair _defaultFilter;

        /// <summary>
        /// Runs the other constructor with a null Topic, then starts loading the topic by id. The
        /// task is not awaited here but is stored in _topicFetch, so later calls to EnsureTopic
        /// wait for it.
        /// </summary>
        public TopicDetailViewModel(ITopicView view, FactionPublic faction, Guid topic_id) : this(view, faction, (Topic)null)
        {
            TabTopicID = topic_id;
            EnsureTopic();
        }

        public TopicDetailViewModel(ITopicView view, FactionPublic faction, Topic topic) : base(view, "TopicDetailViewModel")
        {
            TopicView = view;
            Topic = topic;
            Faction = faction;

            // These ids must match the cases in both fetch methods. "following" also turns on
            // OnlyFollowing through SetSort.
            Orders = new List<IDPair>()
            {
                new IDPair { id = "started", name = Text_SortStarted, desc="\uF0E7" },
                new IDPair { id = "recent", name = Text_SortRecent, desc="\uF017" },
                new IDPair { id = "popular", name = Text_SortPopular, desc="\uF004" },
                new IDPair { id = "following", name = Text_SortFollowing, desc="\uF005" }
            };
            // The first order, "started", is the default; no tag filter is set, and Tags holds
            // only the [All] entry until RefreshTags runs.
            OrderBy = Orders[0];

            _defaultFilter = new IDPair { id = String.Empty, name = Text_All };
            FilterTag = _defaultFilter;

            Tags = new List<IDPair>()
            {
                _defaultFilter
            };
        }

        #region Text

        public string Text_SortStarted
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0141, "Started");
            }
        }
        public string Text_SearchPlaceholder
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0751, "filter items");
            }
        }
        public string Text_Topic
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0139, "Topic");
            }
        }
        public string Text_SortRecent
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0142, "Recent");
            }
        }
        public string Text_SortPopular
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0143, "Popular");
            }
        }
        public string Text_SortFollowing
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0144, "Following");
            }
        }

        public string Text_Title
        {
            get
            {
                // ToUpper uses the current culture.
                return TalrolioApp.GetLocalizedText(I18NToken.T0403, "Topic").ToUpper();
            }
        }
        public string Text_All
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0404, "[All]");
            }
        }
        public string Text_NoActivity
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0399, "It looks like there is not data for this filter.");
            }
        }
        #endregion

        /// <summary>
        /// Stays Guid.Empty when the view model is built from a Topic; when set, the header item is
        /// marked as a tab header.
        /// </summary>
        public Guid TabTopicID { get; set; }
        public ITopicView TopicView { get; set; }
        public Topic Topic { get; protected set; }
        public List<IDPair> Orders { get; set; }
        public List<IDPair> Tags { get; set; }
        public FactionPublic Faction { get; set; }
        /// <summary>
        /// Null until DoSearch sets it; it is passed to the fetch as it is.
        /// </summary>
        public string SearchString { get; set; }

        public const string TOKEN_TEXT = "text";
        public const string TOKEN_HEADER = "header";
        public const string TOKEN_TAB_HEADER = "is_tab_header";

        public override int ScrollThresholdCount
        {
            get
            {
                return TalrolioApp.AppConfig.Topic.ScrollThresholdCount;
            }
        }

        public override int ScrollThresholdSize
        {
            get
            {
                return TalrolioApp.AppConfig.Topic.ScrollThresholdSize;
            }
        }

        public int PageSize
        {
            get
            {
                return TalrolioApp.AppConfig.Topic.PageSize;
            }
        }

        public IDPair OrderBy { get; protected set; }
        public bool OnlyFollowing { get; protected set; }
        public IDPair FilterTag { get; protected set; }

        public override void Start()
        {
            // The topic is awaited before base.Start, BindFilters and RefreshTags run. The
            // returned task is not awaited, so Start returns before these steps finish.
            ExecuteMethodAsync(nameof(Start), async () =>
            {
                await EnsureTopic();
                base.Start();
                TopicView.BindFilters();
                RefreshTags();
            });
        }

        /// <summary>
        /// The one topic load shared by every EnsureTopic caller.
        /// </summary>
        Task _topicFetch;

        /// <summary>
        /// Fetches only when Topic is null. The result arrives through OnTopicFetched; a call made
        /// while a fetch is on its way waits for that fetch, and Topic stays null only when it failed.
        /// </summary>
        protected Task EnsureTopic()
        {
            // A new task is made on the first call, or when the last one has finished and Topic is
            // still null, which retries a failed load. When a Topic was passed in, the first task
            // finds it set and fetches nothing.
            if (_topicFetch == null || (_topicFetch.IsCompleted && Topic == null))
            {
                _topicFetch = ExecuteMethodAsync(nameof(EnsureTopic), async () =>
                {
                    if (Topic == null)
                    {
                        // The result arrives through the OnTopicFetched callback, not through the
                        // awaited value.
                        await TalrolioApp.ForumTopicFetchAsync(Faction.faction_id, TabTopicID, true, false, OnTopicFetched);
                    }
                });
            }
            return _topicFetch;
        }

        void OnTopicFetched(bool isFreshData, ItemResult<Topic> foundData)
        {
            ExecuteMethod(nameof(OnTopicFetched), () =>
            {
                // If the result carries no item, Topic stays null, and the next EnsureTopic call
                // starts a new fetch.
                Topic = foundData.item;
                TopicView.BindTopic();
            });
        }

        protected void RefreshTags()
        {
            ExecuteMethodOrSkipAsync(nameof(RefreshTags), async () =>
            {
                await EnsureTopic();

                // Fetches every tag of the topic in one request: skip 0 and int.MaxValue as the
                // count.
                var tags = await TalrolioApp.TopicTagsGetAsync(Topic.faction_id, Topic.topic_id, 0, int.MaxValue);
                var filters = new List<IDPair>();
                foreach (var tag in tags.items)
                {
                    filters.Add(new IDPair
                    {
                        id = tag.topic_tag_id.ToString(),
                        name = tag.name
                    });
                }

                // [All] is put back in front only when at least one tag exists. When a topic has
                // no tags, Tags becomes empty, replacing the single [All] entry the constructor
                // set up.
                if (filters.Count > 0)
                {
                    filters.Insert(0, _defaultFilter);
                }

                Tags = filters;
                TopicView.BindTags();
            });


        }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunctionAsync(nameof(PerformRefreshData), async () =>
            {
                await EnsureTopic();
                // If OrderBy.id matches no case, an empty sort field and ascending order are sent.
                // "following" sorts like "recent"; the following-only restriction comes from
                // OnlyFollowing.
                var order_by = "";
                var descending = false;
                switch (OrderBy.id)
                {
                    case "recent":
                        order_by = "latest_entry.stamp_utc";
                        descending = true;
                        break;
                    case "started":
                        order_by = "stamp_utc";
                        descending = true;
                        break;
                    case "popular":
                        order_by = "reply_count";
                        descending = true;
                        break;
                    case "following":
                        order_by = "latest_entry.stamp_utc";
                        descending = true;
                        break;
                }

                Guid? filterTagID = null;
                // The [All] filter's empty id means no tag filter. Other ids come from
                // topic_tag_id.ToString() in RefreshTags, so they parse back into the same Guid.
                if (FilterTag != null && !string.IsNullOrEmpty(FilterTag.id))
                {
                    filterTagID = new Guid(FilterTag.id);
                }

                // A refresh always starts at skip 0 and sends its results to OnDataRetrieved.
                return await TalrolioApp.ForumThreadsFetchAsync(requestToken, Topic.faction_id, Topic.topic_id, SearchString, order_by, descending, OnlyFollowing, filterTagID, true, false, 0, this.PageSize, OnDataRetrieved);
            });
        }


        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformGetMoreData), () =>
            {
                // This mapping repeats the one in PerformRefreshData, so a change to the sort
                // rules must be made in both places.
                var order_by = "";
                var descending = false;
                switch (OrderBy.id)
                {
                    case "recent":
                        order_by = "latest_entry.stamp_utc";
                        descending = true;
                        break;
                    case "started":
                        order_by = "stamp_utc";
                        descending = true;
                        break;
                    case "popular":
                        order_by = "reply_count";
                        descending = true;
                        break;
                    case "following":
                        order_by = "latest_entry.stamp_utc";
                        descending = true;
                        break;
                }

                Guid? filterTagID = null;
                if (FilterTag != null && !string.IsNullOrEmpty(FilterTag.id))
                {
                    filterTagID = new Guid(FilterTag.id);
                }

                // This does not await EnsureTopic, so it needs Topic to have been loaded by an
                // earlier refresh. Its results go to OnMoreDataRetrieved and get no header.
                return TalrolioApp.ForumThreadsFetchAsync(requestToken, Topic.faction_id, Topic.topic_id, SearchString, order_by, descending, OnlyFollowing, filterTagID, false, false, skip, this.PageSize, OnMoreDataRetrieved);
            });
        }

        protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<SDK.Models.Thread> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                // An empty result gets a text placeholder. The header is inserted ahead of it, so
                // the list becomes [header, text].
                if (data.items.Count == 0)
                {
                    data.items.Add(new SDK.Models.Thread { ui_token = TOKEN_TEXT, text = Text_NoActivity });
                }

                if (TabTopicID != Guid.Empty)
                {
                    // This sets ui_token on the shared Topic object, which the header and every
                    // item point to.
                    Topic.ui_token = TOKEN_TAB_HEADER;
                }
                else
                {
                    Topic.ui_token = string.Empty;
                }
                data.items.Insert(0, new Talrolio.SDK.Models.Thread { ui_token = TOKEN_HEADER, topic = Topic });
                // The loop covers the header and the placeholder too, so each of them gets the
                // Topic and show_tags as well.
                foreach (var item in data.items)
                {
                    item.topic = Topic;
                    item.show_tags = true;
                }
                base.OnDataRetrieved(requestToken, live_data, data);
            });
        }

        public void SetSort(IDPair sort)
        {
            ExecuteMethod(nameof(SetSort), () =>
            {
                // Both branches set OrderBy; only "following" turns on OnlyFollowing, and every
                // other sort turns it off.
                if (sort.id == "following")
                {
                    this.OrderBy = sort;
                    this.OnlyFollowing = true;
                }
                else
                {
                    this.OnlyFollowing = false;
                    this.OrderBy = sort;
                }

                // Filters are redrawn and the list is cleared before the refetch, so stale threads
                // are not shown under the new sort.
                TopicView.BindFilters();
                Data = new List<SDK.Models.Thread>();
                ReBindData();

                DoRefreshData(true, false, null);
            });
        }

        public void SetFilter(IDPair filter, bool userGenerated)
        {
            ExecuteMethod(nameof(SetFilter), () =>
            {
                this.FilterTag = filter;
                TopicView.BindFilters();

                Data = new List<SDK.Models.Thread>();
                ReBindData();

                DoRefreshData(true, false, null);

                // Only filters chosen by the user are reported to analytics, and only after the
                // refresh has started.
                if (userGenerated)
                {
                    TalrolioApp.ViewPlatform.Analytics.TrackFilter("Topic", filter.name);
                }
            });

        }

        public void DoSearch(string searchString)
        {
            // Unlike sort and filter, search does not clear Data first, so the current list stays
            // on screen until the new results bind.
            ExecuteMethod(nameof(DoSearch), () =>
            {
                this.SearchString = searchString;
                DoRefreshData(true, false, null);

            });
        }

        public Task<ItemResult<SDK.Models.Thread>> CreateThread(string title, string text, List<TopicTag> selectedTags)
        {
            return ExecuteFunctionAsync(nameof(CreateThread), async () =>
            {
                // The thread id, its first entry's id and the timestamp are made on the client.
                // The title goes into the thread's text and the body into latest_entry.
                var thread = new ThreadStartInput
                {
                    thread_id = Guid.NewGuid(),
                    topic_id = this.Topic.topic_id,
                    account_id = TalrolioApp.CurrentAccount.account_id,
                    stamp_utc = DateTime.UtcNow,
                    text = title,
                };

                thread.ApplyTags(selectedTags);


                thread.latest_entry = new Entry
                {
                    entry_id = Guid.NewGuid(),
                    thread_id = thread.thread_id,
                    account_id = thread.account_id,
                    text = text,
                };

                // The result is returned as it is, and Data is not changed here, so the new thread
                // appears only after a refresh.
                var result = await TalrolioApp.StartThreadAsync(Topic.faction_id, thread);

                if (result.IsSuccess())
                {
                    thread.account = JsonConvert.DeserializeObject<AccountSimple>(JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));
                }

                return result;
            });
        }
    }
}
