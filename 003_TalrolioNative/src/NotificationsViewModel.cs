/*
 * Lists one faction's notifications. A refresh fetches from offset 0 and passes the force flag
 * along. Paging fetches from the caller's skip offset. Both hand their results to callbacks
 * inherited from the base list view model. When a refresh returns no items, a placeholder item is
 * inserted first.
 */
namespace Talrolio.Native
{
    using System.Threading.Tasks;
    using Talrolio.Native.Caching;
    using Talrolio.SDK;
    using Talrolio.SDK.Models;

    public class NotificationsViewModel : BaseDataListViewModel<Notification>
    {
        /// <summary>
        /// Value put in ui_token of the placeholder item that marks an empty refresh.
        /// </summary>
        public const string TOKEN_TEXT = "text";

        public NotificationsViewModel(IDataListViewModelView<Notification> view, FactionPublic faction)
            : base(view, "NotificationsViewModel")
        {
            this.Faction = faction;
            // Computed once here, so a later change to the account's manager status is not
            // reflected.
            this.IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(this.Faction.faction_id);
        }

        /// <summary>
        /// Becomes the ui_text of that placeholder item.
        /// </summary>
        public string Text_NoNotifications => TalrolioApp.GetLocalizedText(I18NToken.Notifications_NoNotifications, "It looks like there is nothing to show here.");

        public FactionPublic Faction { get; set; }
        public bool IsManager { get; set; }
        public override int ScrollThresholdCount => TalrolioApp.AppConfig.Notifications.ScrollThresholdCount;

        public override int ScrollThresholdSize => TalrolioApp.AppConfig.Notifications.ScrollThresholdSize;

        public override void Start()
        {
            this.ExecuteMethod("Start",
                () =>
                {
                    base.Start();
                });
        }

        /// <summary>
        /// A refresh always starts at offset 0, and its results come back through OnDataRetrieved
        /// below.
        /// </summary>
        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return this.ExecuteFunction("PerformRefreshData",
                () =>
                {
                    return TalrolioApp.NotificationsGetAsync(
                        requestToken,
                        this.Faction.faction_id,
                        true,
                        force,
                        0,
                        TalrolioApp.AppConfig.Pins.PageSize,
                        this.OnDataRetrieved);
                });
        }

        /// <summary>
        /// Paging passes false for both flags plus the caller's skip; for example, skip 20 asks for
        /// the items after the first 20. Results go to OnMoreDataRetrieved, which has no
        /// placeholder check.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return this.ExecuteFunction("PerformGetMoreData",
                () =>
                {
                    return TalrolioApp.NotificationsGetAsync(
                        requestToken,
                        this.Faction.faction_id,
                        false,
                        false,
                        skip,
                        TalrolioApp.AppConfig.Pins.PageSize,
                        this.OnMoreDataRetrieved);
                });
        }

        protected override void OnDataRetrieved(
			RequestToken requestToken,
			bool live_data,
			ListResult<Notification> data)
        {
            this.ExecuteMethod("OnDataRetrieved",
                () =>
                {
                    // Only refresh results reach here, so an empty refresh gets exactly one
                    // placeholder item, while an empty page does not.
                    if (data.items.Count == 0)
                    {
                        data.items.Add(new Notification { ui_token = TOKEN_TEXT, ui_text = this.Text_NoNotifications });
                    }

                    // Called after the insert so the base receives the list with the placeholder
                    // in it.
                    base.OnDataRetrieved(requestToken, live_data, data);
                });
        }
    }
}
