/*
 * Presents one program as a list of sections built locally from the Program object, without any
 * request. A refresh copies the program's sections and puts a title header and a description text
 * section at the front. It then appends an action row and hands the list to the base
 * OnDataRetrieved. Load-more returns false because the whole list is built in one go.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Collections.Generic;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native
{
    public class ProgramDetailViewModel : BaseDataListViewModel<ProgramSection>
    {
        public ProgramDetailViewModel(IDataListViewModelView<ProgramSection> view, FactionPublic faction, Program program) : base(view, "ProgramDetailViewModel")
        {
            Program = program;
            Faction = faction;
        }

        public String Text_Title
        {
            get
            {
                return Faction.naming.program;
            }
        }

        public Program Program { get; set; }

        public FactionPublic Faction { get; set; }

        public override Int32 ScrollThresholdCount
        {
            get
            {
                // Both thresholds return zero, since nothing is loaded in pages.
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

        protected override async Task PerformRefreshData(RequestToken requestToken, Boolean force)
        {
             await ExecuteFunction(nameof(PerformRefreshData),
                () =>
            {
                ListResult<ProgramSection> data = new ListResult<ProgramSection>();
                // Building a new list keeps the inserts and the appended row out of
                // Program.sections. The description goes in at index 0 first and the title second,
                // so the final order is title, description, sections, then the action row.
                data.items = new List<ProgramSection>(Program.sections);
                
                // Add the description
                data.items.Insert(0, new ProgramSection() { kind = ProgramSectionKind.text, text = Program.description });
                
                // Add the title
                data.items.Insert(0, new ProgramSection() { kind = ProgramSectionKind.header, text = Program.title });
                
                // Add the action to assist with the formatting
                data.items.Add(new ProgramSection() { ui_action = true });
                
                // The base handler is called directly with the caller's token and the locally
                // built result.
                base.OnDataRetrieved(requestToken, data);
                return Task.FromResult(true);
            });
        }

        protected override async Task PerformGetMoreData(RequestToken requestToken, Int32 skip)
        {
            await ExecuteFunction(nameof(PerformRefreshData),
                () =>
            {
                return Task.FromResult(false);
            });
        }
    }
}
