/*
 * Runs a paged list of one faction's bulletins under three filters (Recent, Unread, Favorites),
 * plus an optional category and an archived switch that only the Recent fetch uses. Start applies
 * the current filter, begins loading categories, then calls the base Start. Refresh and get-more
 * choose a fetch call by Filter and route results through OnDataRetrieved or OnMoreDataRetrieved.
 * Both callbacks turn plain text sections into markdown payloads, and a refresh with no items gets
 * a single message row. A forced refresh sets ShouldClearNotifications, so the next retrieved
 * result clears the faction's new-bulletin notification count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.Native
{
    public class BulletinsViewModel : BaseDataListViewModel<Bulletin, IBulletinView>
    {
        /// <summary>
        /// This ui_token value marks the placeholder row that OnDataRetrieved adds when a refresh
        /// returns nothing. The row's payload carries the message text.
        /// </summary>
        public const string TOKEN_TEXT = "text";

        public String Text_IncludeArchived
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.IncludeArchived, "Include Archived");
            }
        }

        public String Text_Recent
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Recent, "recent");
            }
        }

        public String Text_Unread
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Unread, "unread");
            }
        }

        public String Text_Saved
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Saved, "saved");
            }
        }

        public String Text_Title
        {
            get
            {
                return Faction.naming.bulletins.ToUpper();
            }
        }

        public String Text_NoBulletins
        {
            get
            {
                String value = TalrolioApp.GetLocalizedText(I18NToken.NoResultFilterMessage, "It looks like there are no items for this filter.");
                // The faction's plural name is passed as a format argument. The English fallback
                // has no placeholder, so it is shown unchanged.
                return String.Format(value, Faction.naming.bulletins);
            }
        }
            
        public FactionPublic Faction { get; set; }

        public BulletinFilter Filter { get; protected set; }

        public List<BulletinCategory> Categories { get; set; }

        /// <summary>
        /// A null value means no category filter, and SetFilterCategory maps the "All" entry's
        /// Guid.Empty to null.
        /// </summary>
        public Guid? FilterCategory { get; protected set; }

        public Boolean IsManager { get; set; }

        /// <summary>
        /// Set by a forced refresh and reset by the next OnDataRetrieved, so the notification is
        /// cleared once per forced refresh.
        /// </summary>
        public Boolean ShouldClearNotifications { get; set; }

        public override Int32 ScrollThresholdCount
        {
            get
            {
                return TalrolioApp.AppConfig.Bulletins.ScrollThresholdCount;
            }
        }

        public override Int32 ScrollThresholdSize
        {
            get
            {
                return TalrolioApp.AppConfig.Bulletins.ScrollThresholdSize;
            }
        }

        public Boolean IncludeArchived { get; protected set; }

        public BulletinsViewModel(IBulletinView view, FactionPublic faction)
                : base(view, "BulletinsViewModel")
        {
            Faction = faction;
            Filter = BulletinFilter.Recent;
            // Manager status is read once here and is not recomputed later.
            IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);
            Categories = new List<BulletinCategory>();
        }

        public override void Start()
        {
            ExecuteMethod("Start", () => 
                {
                    // With userRequested false, the filter is applied without clearing
                    // notifications. LoadCategories returns a task that is not awaited, so
                    // categories may arrive after base.Start has run.
                    SetFilter(Filter, false);
                    LoadCategories();
                    base.Start();
                });
        }
            
        public override String RefreshParameter
        {
            get
            {
                // Example: the Recent filter gives "Recent".
                return Filter.ToString();
            }
        }

        protected override Task PerformRefreshData(RequestToken requestToken, Boolean force)
        {
            return ExecuteFunction<Task<Boolean>>("PerformRefreshData", delegate
            {
                if (force)
                {
                    // We pulled fresh data. let's clear state
                    ShouldClearNotifications = true;
                }
                
                // A refresh always starts at skip 0 with the configured page size and reports
                // through OnDataRetrieved. Favorites and Unread ignore FilterCategory and
                // IncludeArchived, and any other enum value falls through to the Recent fetch.
                switch (Filter)
                {
                    case BulletinFilter.Favorites:
                        return TalrolioApp.BulletinsFavoriteFetchAsync(requestToken, Faction.faction_id, true, force, 0, TalrolioApp.AppConfig.Bulletins.PageSize, OnDataRetrieved);
                    case BulletinFilter.Unread:
                        return TalrolioApp.BulletinsUnreadFetchAsync(requestToken, Faction.faction_id, true, force, 0, TalrolioApp.AppConfig.Bulletins.PageSize, OnDataRetrieved);
                    case BulletinFilter.Recent:
                    default:
                        return TalrolioApp.BulletinsFetchAsync(requestToken, Faction.faction_id, FilterCategory, IncludeArchived, true, force, 0, TalrolioApp.AppConfig.Bulletins.PageSize, OnDataRetrieved);
                }
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, Int32 skip)
        {
            return ExecuteFunction<Task<Boolean>>("PerformGetMoreData", delegate
                {
                    // Get-more passes false for both flags, starts from the caller's skip, reports
                    // through OnMoreDataRetrieved and adds a trailing null argument.
                    switch (Filter)
                    {
                        case BulletinFilter.Favorites:
                            return TalrolioApp.BulletinsFavoriteFetchAsync(requestToken, Faction.faction_id, false, false, skip, TalrolioApp.AppConfig.Bulletins.PageSize, OnMoreDataRetrieved, null);
                        case BulletinFilter.Unread:
                            return TalrolioApp.BulletinsUnreadFetchAsync(requestToken, Faction.faction_id, false, false, skip, TalrolioApp.AppConfig.Bulletins.PageSize, OnMoreDataRetrieved, null);
                        case BulletinFilter.Recent:
                        default:
                            return TalrolioApp.BulletinsFetchAsync(requestToken, Faction.faction_id, FilterCategory, IncludeArchived, false, false, skip, TalrolioApp.AppConfig.Bulletins.PageSize, OnMoreDataRetrieved, null);
                    }
                });
        }

        protected override void OnDataRetrieved(RequestToken requestToken, Boolean live_data, ListResult<Bulletin> data)
        {
            ExecuteMethod("OnDataRetrieved", () => 
                {
                    if (ShouldClearNotifications)
                    {
                        // The flag is cleared before the call, so a later non-forced result does
                        // not clear again.
                        ShouldClearNotifications = false;
                        ClearNotificationIfNeeded();
                    }

                    // Items are changed in place before they are copied, so the copy below already
                    // holds the converted sections.
                    PostProcessItems(data);

                    // A new list is built with the same paging and stepping, so adding the
                    // placeholder never changes the caller's data.items.
                    ListResult<Bulletin> result = new ListResult<Bulletin>();
                    result.paging = data.paging;
                    result.stepping = data.stepping;
                    result.items = new List<Bulletin>(data.items);

                    // Example: the Unread filter with nothing unread yields one TOKEN_TEXT row
                    // holding the no-items message instead of an empty list. More-data results
                    // never get this row.
                    if (result.items.Count == 0)
                    {
                        result.items.Add(new Bulletin()
                            {
                                ui_token = TOKEN_TEXT,
                                payload = Text_NoBulletins,
                            });
                    }

                    base.OnDataRetrieved(requestToken, live_data, result);

                });
        }

        protected override void OnMoreDataRetrieved(RequestToken requestToken, Boolean isLiveData, ListResult<Bulletin> data)
        {
            ExecuteMethod("OnMoreDataRetrieved", () => 
                {
                    PostProcessItems(data);
                    base.OnMoreDataRetrieved(requestToken, isLiveData, data);
                });
        }

        /// <summary>
        /// Text, SubHeading and Quote sections that are not yet markdown get their text copied into
        /// payload and are marked markdown, so a second pass leaves them alone. Other kinds are
        /// untouched, and null data, items or sections are skipped.
        /// </summary>
        protected void PostProcessItems(ListResult<Bulletin> data)
        {
            ExecuteMethod("PostProcessItems", () => 
                {
                    if (data != null && data.items != null)
                    {
                        foreach (Bulletin item in data.items)
                        {
                            if (item.sections != null)
                            {
                                foreach (BulletinSection section in item.sections)
                                {
                                    switch (section.kind)
                                    {
                                        case BulletinSectionKind.text:
                                        case BulletinSectionKind.SubHeading:
                                        case BulletinSectionKind.Quote:
                                            if (!section.is_markdown)
                                            {
                                                section.payload = section.text;
                                                section.is_markdown = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                });
        }

        protected Task LoadCategories(Boolean force = false)
        {
            return ExecuteMethodAsync("LoadCategories", async delegate
                {
                    await TalrolioApp.BulletinCategoriesFetchAsync(new RequestToken("all"), Faction.faction_id, true, force, (requestToken, isFreshData, foundData) => 
                        {
                            try
                            {
                                // Server categories with an empty id are dropped so they cannot
                                // clash with the local "All" entry added next, which uses
                                // Guid.Empty.
                                Categories = foundData.items.ToList();
                                Categories.RemoveAll(x => x.bulletin_category_id == Guid.Empty);
                                Categories.Insert(0, new BulletinCategory()
                                    {
                                        name = TalrolioApp.GetLocalizedText(I18NToken.All, "All"),
                                        bulletin_category_id = Guid.Empty,
                                    });

                                // Positions become item ids. Example: a server list A, B becomes
                                // All=0, A=1, B=2.
                                for (int i = 0; i < Categories.Count; i++)
                                {
                                    Categories[i].item_id = i;
                                }

                                View.RenderCategories();
                            }
                            catch (Exception ex)
                            {
                                // On failure the error is logged and RenderCategories is not
                                // called, so the view keeps its earlier categories.
                                LogError(ex, "LoadCategories");
                            }
                        });
                });
        }

        public void ClearNotificationIfNeeded()
        {
            ExecuteMethodOrSkip("ClearNotificationIfNeeded", () =>
                {
                    // The update runs only when the cached new-bulletin count is above zero. Its
                    // delegate returns true whatever the input.
                    if (TalrolioApp.NotificationResultCacheGet(Faction.faction_id).bulletins_new > 0)
                    {
                        TalrolioApp.NotificationInputUpdateValue(Faction.faction_id, (input, output) => true);
                    }
                });
        }

        public void SetFilter(BulletinFilter bulletinFilter, Boolean userRequested)
        {
            ExecuteMethod("SetFilter", () => 
                {
                    Filter = bulletinFilter;
                    // The list is emptied before RenderFilter and the refresh, so rows from the
                    // old filter are not shown while new data loads.
                    Data = new List<Bulletin>();
                    View.RenderFilter(true);
                    DoRefreshData(false, false);

                    if (userRequested)
                    {
                        // Only a change the user made clears notifications. The call from Start
                        // passes false.
                        ClearNotificationIfNeeded();
                    }
                });
        }

        public void SetIncludeArchived(Boolean include)
        {
            ExecuteMethod("SetIncludeArchived", () => 
                {
                    // Unlike the filter setters, Data is kept here and the first DoRefreshData
                    // argument is true. The value only changes what the Recent fetch returns.
                    IncludeArchived = include;
                    DoRefreshData(true, false);
                });
        }

        public void SetFilterCategory(Guid? categoryID, String name, Boolean userGenerated)
        {
            ExecuteMethod("SetFilterCategory", () => 
                {
                    FilterCategory = categoryID;
                    // The "All" category carries Guid.Empty, and it is stored as null so the fetch
                    // gets no category.
                    if (FilterCategory == Guid.Empty)
                    {
                        FilterCategory = null;
                    }
                    Data = new List<Bulletin>();
                    View.RenderFilter(true);
                    DoRefreshData(false, false);

                    if (userGenerated)
                    {
                        ClearNotificationIfNeeded();
                    }

                    // The analytics event records the category name shown to the user, and only
                    // for changes the user made.
                    if (userGenerated)
                    {
                        TalrolioApp.ViewPlatform.Analytics.TrackFilter("Bulletin", name);
                    }
                });
        }

        /// <summary>
        /// Recent is 0, the default, and the constructor also selects it.
        /// </summary>
        public enum BulletinFilter
        {
            Recent = 0,
            Unread = 1,
            Favorites = 2,
        }
    }
}
