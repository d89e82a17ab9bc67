/*
 * Builds the section list for a single bulletin in memory, with no fetch. Refresh copies the
 * bulletin's sections, adds one text section holding the summary when there are none, puts a
 * header section holding the title in front, and passes the list straight to OnDataRetrieved.
 * Paging is switched off: both scroll thresholds are zero and the get-more step returns a finished
 * task with false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native
{
    public class BulletinDetailViewModel : BaseDataListViewModel<BulletinSection>
    {   
        public String Text_Title
        {
            get
            {
                // A bulletin with a non-empty help_group gets an empty title. Otherwise the
                // faction's naming for a bulletin is upper-cased, so Faction and its naming must
                // be set.
                if (Bulletin != null && !String.IsNullOrEmpty(Bulletin.help_group))
                {
                    return String.Empty;
                }

                return Faction.naming.bulletin.ToUpper();
            }
        }

        public FactionPublic Faction { get; set; }

        public Bulletin Bulletin { get; set; }

        public override Int32 ScrollThresholdCount
        {
            get
            {
                return 0;
            }
        }

        public override Int32 ScrollThresholdSize
        {
            get
            {
                return 0;
            }
        }

        public BulletinDetailViewModel(IDataListViewModelView<BulletinSection> view, FactionPublic faction, Bulletin bulletin)
                : base(view, "BulletinDetailViewModel")
        {
            Faction = faction;
            Bulletin = bulletin;
        }

        protected override Task PerformRefreshData(RequestToken requestToken, Boolean force)
        {
            return ExecuteFunction<Task<Boolean>>("PerformRefreshData", delegate
                {
                    ListResult<BulletinSection> data = new ListResult<BulletinSection>();
                    // The sections are copied into a new list, so the inserts below never change
                    // Bulletin.sections itself.
                    data.items = new List<BulletinSection>(Bulletin.sections);

                    // Example: a bulletin with no sections gives [header(title), text(summary)],
                    // while one with sections s1 and s2 gives [header, s1, s2].
                    if (Bulletin.sections.Count == 0)
                    {
                        data.items.Insert(0, new BulletinSection()
                            {
                                kind = BulletinSectionKind.text,
                                text = Bulletin.summary,
                            });
                    }

                    // The header is inserted at index 0 last, so it sits before the summary row.
                    data.items.Insert(0, new BulletinSection()
                        {
                            kind = BulletinSectionKind.header,
                            text = Bulletin.title,
                        });
                        
                    // Paging and stepping keep the defaults of a new ListResult.
                    OnDataRetrieved(requestToken, data);
                    return Task.FromResult(true);
                });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, Int32 skip)
        {
            return ExecuteFunction<Task<Boolean>>("PerformRefreshData", delegate
                {
                    // Every section is already in the list, so no more data is reported.
                    return Task.FromResult(false);
                });
        }
    }
}
