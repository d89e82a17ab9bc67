/*
 * Presents a faction's bulletin stack one bulletin at a time, with each bulletin shown as a list
 * of sections. A fetch at skip 0 asks for a small buffer of bulletins, and any other fetch asks
 * for a single one. SetPage serves pages from that buffer when it can and otherwise forces a fetch
 * at the requested skip. OnBulletinsRetrieved rewrites the server paging so that one page equals
 * one bulletin. It then hands over to LoadBulletin, which builds the section list bound to the
 * view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Models;


namespace Talrolio.Native
{
    public class StackViewModel : BaseDataListViewModel<BulletinSection>
    {
        /// <summary>
        /// Number of bulletins requested when SkipRequest is zero, and the highest page number
        /// SetPage may serve from that buffer.
        /// </summary>
        private const int INITIAL_BUFFER = 5;

        /// <summary>
        /// Index into Bulletins.items of the bulletin on screen; -1 until a bulletin has been
        /// loaded, and stays -1 when the stack is empty.
        /// </summary>
        public int CurrentIndex { get; set; } = -1;

        /// <summary>
        /// True when Bulletins.items came from a fetch made with SkipRequest zero.
        /// </summary>
        private bool _bufferHeld;

        public StackViewModel(IDataListViewModelView<BulletinSection> view, FactionPublic faction, UIContentType contentType)
            :
            base(view, "StackViewModel")
        {
            Faction = faction;
            Paging = new PagingInfo(0, PageSize);
            Bulletins = new ListResult<Bulletin>();

            // Relies on the order of UIContentType: the distance from Stack_1
            // becomes the stack number sent to the server.
            Stack = contentType - UIContentType.Stack_1;
        }

        public string Text_NoData => TalrolioApp.GetLocalizedText(I18NToken.NoDataYet, "It looks like there are no posts for this area.");
        public FactionPublic Faction { get; set; }

        public Bulletin CurrentBulletin { get; set; }
        public ListResult<Bulletin> Bulletins { get; set; }

        public PagingInfo Paging { get; set; }

        public int SkipRequest { get; set; }

        public int Stack { get; set; }

        public override int ScrollThresholdCount => 100000;

        public override int ScrollThresholdSize => 100000;
        public int PageSize => 1;

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(
                nameof(PerformRefreshData),
                () =>
                {
                    int page_size = PageSize;
                    if (SkipRequest == 0)
                    {
                        page_size = INITIAL_BUFFER;
                    }

                    // Forced refreshes, such as those made by SetPage, pass show_locker as false;
                    // ordinary refreshes pass true.
                    bool show_locker = !force;

                    return TalrolioApp.BulletinsStackFetchAsync(requestToken, Faction.faction_id, Stack, show_locker, force, SkipRequest, page_size, OnBulletinsRetrieved);
                }
            );
        }

        /// <summary>
        /// Returns a completed task without fetching; further bulletins come only through SetPage.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(
                nameof(PerformRefreshData),
                () =>
                {
                    return Task.FromResult(false);
                }
            );
        }

        protected void OnBulletinsRetrieved(RequestToken requestToken, bool live_data, ListResult<Bulletin> bulletinData)
        {
            ExecuteMethod(
                nameof(OnBulletinsRetrieved),
                () =>
                {
                    Bulletins = bulletinData;
                    Paging = bulletinData.paging;
                    _bufferHeld = SkipRequest == 0;

                    // Example: a buffered fetch returns page_size 5 and total_items 12. It becomes
                    // 12 pages, current_page 1 and page_size 1. A single-item fetch with page_size
                    // 1 keeps the server values.
                    if (Paging.page_size > 1)
                    {
                        Paging.total_pages = Paging.total_items;

                        Paging.current_page = SkipRequest + 1;
                        Paging.page_size = 1;
                    }

                    if (Bulletins.items.Count == 0)
                    {
                        LoadBulletin(-1);
                    }
                    else
                    {
                        // Keeps the previously shown index. LoadBulletin falls back to 0 when that
                        // index is beyond the fetched items, as after a single-item fetch.
                        LoadBulletin(CurrentIndex);
                    }
                }
            );
        }

        protected void LoadBulletin(int index)
        {
            ExecuteMethod(
                nameof(LoadBulletin),
                () =>
                {
                    if (Bulletins.items.Count == 0)
                    {
                        CurrentIndex = index;
                        CurrentBulletin = null;

                        var no_data = new ListResult<BulletinSection>();
                        no_data.paging = new PagingInfo(0, PageSize);
                        no_data.items = new List<BulletinSection>();
                        no_data.items.Add(new BulletinSection() { kind=BulletinSectionKind.text, text=Text_NoData });

                        // The empty case binds one text section with the localised no-posts
                        // message through the base overload.
                        base.OnDataRetrieved(DataTrackerRefresh, true, no_data);
                    }
                    else
                    {
                        Bulletin bdata = null;
                        if (-1 == index)
                        {
                            index = 0;
                            bdata = Bulletins.items[0];
                        }
                        else if (Bulletins.items.Count > index)
                        {
                            bdata = Bulletins.items[index];
                        }
                        else
                        {
                            index = 0;
                            bdata = Bulletins.items[0];
                        }

                        // Sections are cleaned in place, so a buffered bulletin shown again is
                        // cleaned again.
                        PostProcessItems(bdata.sections);

                        var system_data = new ListResult<BulletinSection>();
                        system_data.items = new List<BulletinSection>(bdata.sections);

                        // After both inserts at index 0 the order is title header, summary, then
                        // the bulletin's own sections.
                        system_data.items.Insert(0, new BulletinSection()
                        {
                            kind = BulletinSectionKind.text,
                            text = bdata.summary
                        });

                        system_data.items.Insert(0, new BulletinSection()
                        {
                            kind = BulletinSectionKind.header,
                            text = bdata.title
                        });

                        // With more than one bulletin, "paging" rows mark where the view places
                        // paging controls: one at the end, and one before the header once past the
                        // first bulletin.
                        if (Bulletins.paging.total_items > 1) // add a footer
                        {
                            if (SkipRequest > 0)
                            {
                                system_data.items.Insert(0, new BulletinSection()
                                {
                                    kind = BulletinSectionKind.text,
                                    ui_tag= "paging",
                                    text = bdata.title
                                });
                            }

                            system_data.items.Add(new BulletinSection()
                            {
                                kind = BulletinSectionKind.text,
                                ui_tag="paging",
                                text = bdata.title
                            });
                        }

                        CurrentIndex = index;
                        CurrentBulletin = bdata;

                        OnDataRetrieved(DataTrackerRefresh, system_data);
                    }
                }
            );
        }

        protected void PostProcessItems(List<BulletinSection> data)
        {
            ExecuteMethod(
                nameof(PostProcessItems),
                () =>
                {
                    if (data != null)
                    {
                        foreach (var item in data)
                        {
                            if (item.kind == BulletinSectionKind.text)
                            {
                                // Drops carriage returns, then collapses each pair of newlines in
                                // one pass. Example: "a\r\n\r\nb" becomes "a\n\nb", then "a\nb".
                                item.text = item.text.Replace("\r", "").Replace("\n\n", "\n");
                            }                            
                        }
                    }
                }
            );
        }

        public void SetPage(int oneBasedPage, bool bindEmptyData)
        {
            ExecuteMethod(
                nameof(SetPage),
                () =>
                {
                    // Page numbers below 1 are treated as page 1.
                    if (oneBasedPage < 1)
                    {
                        oneBasedPage = 1;
                    }

                    if (bindEmptyData)
                    {
                        Data = new List<BulletinSection>();
                        ReBindData();
                    }

                    // With PageSize 1 the skip is the zero-based bulletin index. Example: page 6
                    // gives SkipRequest 5.
                    SkipRequest = (oneBasedPage - 1) * PageSize;

                    // Bulletins.items holds the buffer only while SkipRequest was zero at the last
                    // fetch. After a single-item fetch, every page is fetched from the server.
                    if (_bufferHeld && oneBasedPage <= INITIAL_BUFFER && Bulletins != null && Bulletins.items.Count >= oneBasedPage)
                    {
                        Paging.current_page = oneBasedPage;
                        LoadBulletin(oneBasedPage - 1);
                    }
                    else                    
                    {
                        DoRefreshData(true);
                    }
                }
            );
        }
    }
}
