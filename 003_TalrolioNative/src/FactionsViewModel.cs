/*
 * Shows the factions the current account can access, read from account data held by the app rather
 * than from paged requests.
 */
using Talrolio.SDK;
using Talrolio.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Talrolio.Native
{
    public class FactionsViewModel : BaseDataListViewModel<FactionPublic>
    {
        public FactionsViewModel(IDataListViewModelView<FactionPublic> view) : base(view, "FactionsViewModel")
        {
            // Seeded from the account's member factions so the list has content before the first
            // refresh.
            Data = TalrolioApp.CurrentAccount.factions_member;
        }

        public string Text_Title { get { return String.Format(TalrolioApp.GetLocalizedText(I18NToken.MyFaction, "My {0}"), TalrolioApp.GetLocalizedTalrolioName()); } }
        public string Text_Header { get { return String.Format(TalrolioApp.GetLocalizedText(I18NToken.FactionListHeading, "Please choose the {0} you'd like to access"), TalrolioApp.GetLocalizedTalrolioName()); } }

        public override int ScrollThresholdCount { get { return TalrolioApp.AppConfig.Factions.ScrollThresholdCount; } }
        public override int ScrollThresholdSize { get { return TalrolioApp.AppConfig.Factions.ScrollThresholdSize; } }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteMethodAsync(nameof(PerformRefreshData), async () =>
            {
                // A forced refresh reloads the account first; otherwise the factions come from the
                // account already held.
                if (force)
                {
                    await TalrolioApp.RefreshAccountAsync();
                }
                Data = TalrolioApp.GetAvailableFactions(false);

                // The whole list is delivered as one result that wraps Data itself.
                OnDataRetrieved(requestToken, new ListResult<FactionPublic>() { items = Data });
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            // Completes at once: everything arrives in one refresh, so there is nothing more to
            // fetch.
            return Task.FromResult<bool>(true);
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();

                // Every appearance runs a non-forced refresh, which re-reads factions without
                // reloading the account.
                DoRefreshData(false, false, null);
            });
        }
    }
}
