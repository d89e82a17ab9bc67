/*
 * Builds the calendar-sync screen model for one faction. Its text properties feed the view, and
 * EnsureFactionAccount fetches the faction account and derives a webcal subscription link from it.
 * A cached successful result is returned as is on later calls, while a missing or failed result
 * triggers a new fetch. WebCalUrl is set only after a successful fetch, so it stays null until
 * then.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Realms;

namespace Talrolio.Native {


    public class OccasionSyncViewModel : BaseViewModel<IViewModelView> {
        public OccasionSyncViewModel(IViewModelView view, FactionPublic faction) : base(view, "OccasionSyncViewModel") {
            this.Faction = faction;
        }

        public string Text_CopiedToClipboard {
            get {
                return TalrolioApp.GetLocalizedText(I18NToken.Syncs__010, "Copied to clipboard!");
            }
        }

        public string Text_Title {
            get { return TalrolioApp.GetLocalizedText(I18NToken.Syncs__009, "Calendar Sync"); }
        }

        public string Text_AddToCalendar { get { return TalrolioApp.GetLocalizedText(I18NToken.Syncs__016, "Add to Calendar"); } }
        public string Text_CopyToClipboard { get { return TalrolioApp.GetLocalizedText(I18NToken.Syncs__017, "Copy to Clipboard"); } }
        public string Text_Bullet0 { get { return TalrolioApp.GetLocalizedText(I18NToken.Syncs__018, "You can synchronize all calendar items directly to your own calendar."); } }
        public string Text_Bullet1 { get { return TalrolioApp.GetLocalizedText(I18NToken.Syncs__019, "These items will automatically synchronize periodically, but the app has NO CONTROL on when your calendar app performs its synchronization."); } }
        public string Text_Bullet1Android { get { return TalrolioApp.GetLocalizedText(I18NToken.Syncs__020, "Android does not natively support calendar subscriptions. However, the following is your PERSONAL link to add to an app that supports it."); } }
        public string Text_Bullet2 { get { return TalrolioApp.GetLocalizedText(I18NToken.Syncs__021, "For time sensitive verification, rely on the app for guaranteed up-to-date information."); } }
        public string Text_Bullet3 { get { return TalrolioApp.GetLocalizedText(I18NToken.Syncs__022, "Use the app to RSVP and engage; the calendar sync is for reference."); } }
        public string Text_HelpButton { get { return TalrolioApp.GetLocalizedText(I18NToken.Syncs__023, "View Detailed Instructions"); } }

        public FactionPublic Faction { get; set; }
        public ItemResult<FactionAccount> FactionAccout { get; set; }
        public string WebCalUrl { get; set; }




        /// <summary>
        /// onFetching is invoked with true before the network call and with false after it, on both
        /// the success and the exception path. It is not invoked at all when a cached success is
        /// returned.
        /// </summary>
        public Task<ItemResult<FactionAccount>> EnsureFactionAccount(Action<bool> onFetching) {
            return ExecuteFunctionAsync("EnsureFactionAccount", async () => {
                if (FactionAccout == null || !FactionAccout.success) {
                    try {
                        onFetching?.Invoke(true);
                        var result = await TalrolioApp.GetFactionAccountUnsafeAsync(Faction.faction_id);
                        FactionAccout = result;

                        if (FactionAccout.IsSuccess()) {
                            // Trim('/') strips slashes from both ends of the base URL, so the
                            // joined link has one separator before calendars. The path carries the
                            // account id and its occasion token.
                            var url = $"{CoreAssumptions.BASE_URL.Trim('/')}/calendars/{FactionAccout.item.faction_account_id}/{FactionAccout.item.occasion_token}/calendar";

                            // The https replacement must run first. Otherwise the http inside
                            // https would be replaced and leave webcals behind. In order, an https
                            // or http prefix becomes webcal.
                            url = url.Replace("https", "webcal").Replace("http", "webcal");
                            WebCalUrl = url;
                        }
                        onFetching?.Invoke(false);
                    } catch (Exception ex) {
                        onFetching?.Invoke(false);
                        // The exception becomes a failed result that carries its message instead
                        // of propagating, so the next call retries the fetch.
                        FactionAccout = new ItemResult<FactionAccount> {
                            success = false,
                            message = ex.Message
                        };
                    }
                }
                return FactionAccout;
            });
        }
    }
}
