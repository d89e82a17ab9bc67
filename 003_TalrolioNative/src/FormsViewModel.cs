/*
 * Lists a faction's forms under three filters: Pending, Current and Past. Each filter maps to a
 * FormsFetchAsync call with its own flags and execution types. A refresh always starts from skip
 * 0, while paging passes the skip it is given and reports through OnMoreDataRetrieved. Fetched
 * pages go through OnDataRetrieved, which replaces an empty page with a single text placeholder
 * and, after a forced refresh, may move the stored forms notification time forward. SetFilter
 * clears the list and refetches; Start applies the current filter, which is Pending from
 * construction.
 */
namespace Talrolio.Native
{
    public class FormsViewModel : BaseDataListViewModel<Talrolio.SDK.Models.Form, IFormView>
    {
        /// <summary>
        /// ui_token on the placeholder item that OnDataRetrieved adds when a page comes back empty.
        /// </summary>
        public const string TOKEN_TEXT = "text";

        public FormsViewModel(IFormView view, Talrolio.SDK.Models.FactionPublic faction) : base(view, "FormsViewModel")
        {
            this.Faction = faction;
            this.Filter = FormsViewModel.FormFilter.Pending;
            // IsManager is worked out once, from the account that is current at construction.
            this.IsManager = this.Container.TalrolioApp.CurrentAccount.IsFactionManager(this.Faction.faction_id);
        }

        public string Text_GenerateForm => TalrolioApp.GetLocalizedText(I18NToken.GenerateForm, "Generate Form");
        public string Text_Pending => TalrolioApp.GetLocalizedText(I18NToken.Pending, "pending");
        public string Text_Current => TalrolioApp.GetLocalizedText(I18NToken.current, "current");
        public string Text_Past => TalrolioApp.GetLocalizedText(I18NToken.past, "past");
        public string Text_Title => this.Faction.naming.forms.ToUpper();

        public string Text_NoForms
        {
            get
            {
                string text = TalrolioApp.GetLocalizedText(I18NToken.there_are_no_items, "It looks like there are no items for this filter.");
                // The faction's own plural name for forms is placed into the localized template as
                // {0}.
                return string.Format(text, this.Faction.naming.forms);
            }
        }

        public Talrolio.SDK.Models.FactionPublic Faction { get; set; }
        public FormsViewModel.FormFilter Filter { get; protected set; }
        public bool IsManager { get; set; }
        public bool ShouldClearNotifications { get; set; }

        public override int ScrollThresholdCount => this.TalrolioApp.AppConfig.Forms.ScrollThresholdCount;
        public override int ScrollThresholdSize => this.TalrolioApp.AppConfig.Forms.ScrollThresholdSize;

        public override void Start()
        {
            base.ExecuteMethod(nameof(this.Start), () =>
            {
                this.SetFilter(this.Filter, false);
                base.Start();
            });
        }

        public override string RefreshParameter
        {
            get
            {
                // The filter name serves as the refresh parameter, so it changes whenever
                // SetFilter changes the filter.
                return this.Filter.ToString();
            }
        }

        protected override System.Threading.Tasks.Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return base.ExecuteFunction(nameof(this.PerformRefreshData), () =>
            {
                if (force)
                {
                    // A forced refresh only sets a flag. The next OnDataRetrieved clears it and
                    // handles the notification, so this runs after data arrives, not before the
                    // fetch.
                    this.ShouldClearNotifications = true;
                }
                switch (this.Filter)
                {
                    case FormsViewModel.FormFilter.Pending:
                    // Pending passes no execution types, Current passes Live only, and Past passes
                    // Report and Recurring. The first two boolean arguments also differ for each
                    // filter. An unknown filter falls back to Pending.
                    default:
                        return this.TalrolioApp.FormsFetchAsync(requestToken,
                            this.Faction.faction_id, true, true,
                            null, true, force, skip: 0, TalrolioApp.AppConfig.Forms.PageSize, this.OnDataRetrieved);

                    case FormsViewModel.FormFilter.Current:
                        return this.TalrolioApp.FormsFetchAsync(requestToken,
                            this.Faction.faction_id, false, true,
                            new[] { Talrolio.SDK.Models.FormExecutionType.Live }, true, force, skip: 0, TalrolioApp.AppConfig.Forms.PageSize, this.OnDataRetrieved);

                    case FormsViewModel.FormFilter.Past:
                        return this.TalrolioApp.FormsFetchAsync(requestToken,
                            this.Faction.faction_id, false, false,
                            new[] { Talrolio.SDK.Models.FormExecutionType.Report, Talrolio.SDK.Models.FormExecutionType.Recurring }, true, force, skip: 0, TalrolioApp.AppConfig.Forms.PageSize, this.OnDataRetrieved);
                }
            });
        }

        /// <summary>
        /// The same three fetches as a refresh, but with the flags after the execution types set to
        /// false, the given skip, one page size to take, and the OnMoreDataRetrieved callback.
        /// </summary>
        protected override System.Threading.Tasks.Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return base.ExecuteFunction(nameof(this.PerformGetMoreData), () =>
            {
                switch (this.Filter)
                {
                    case FormsViewModel.FormFilter.Pending:
                    default:
                        return this.TalrolioApp.FormsFetchAsync(requestToken,
                            this.Faction.faction_id, true, true,
                            null, false, false, skip: skip, take: this.TalrolioApp.AppConfig.Forms.PageSize, this.OnMoreDataRetrieved);

                    case FormsViewModel.FormFilter.Current:
                        return this.TalrolioApp.FormsFetchAsync(requestToken,
                            this.Faction.faction_id, false, true,
                            new[] { Talrolio.SDK.Models.FormExecutionType.Live }, false, false, skip: skip, take: this.TalrolioApp.AppConfig.Forms.PageSize, this.OnMoreDataRetrieved);

                    case FormsViewModel.FormFilter.Past:
                        return this.TalrolioApp.FormsFetchAsync(requestToken,
                            this.Faction.faction_id, false, false,
                            new[] { Talrolio.SDK.Models.FormExecutionType.Report, Talrolio.SDK.Models.FormExecutionType.Recurring }, false, false, skip: skip, take: this.TalrolioApp.AppConfig.Forms.PageSize, this.OnMoreDataRetrieved);
                }
            });
        }

        protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, Talrolio.SDK.ListResult<Talrolio.SDK.Models.Form> data)
        {
            base.ExecuteMethod(nameof(this.OnDataRetrieved), () =>
            {
                if (this.ShouldClearNotifications)
                {
                    this.ShouldClearNotifications = false;
                    this.ClearNotificationIfNeeded();
                }
                var _result = new Talrolio.SDK.ListResult<Talrolio.SDK.Models.Form>();
                _result.paging = data.paging;
                _result.stepping = data.stepping;
                _result.items = new System.Collections.Generic.List<Talrolio.SDK.Models.Form>(data.items);
                // An empty page becomes one Form that carries TOKEN_TEXT and the "no items"
                // message, so the list shows a text row instead of nothing. Paging and stepping
                // are copied unchanged.
                if (_result.items.Count == 0)
                {
                    var nofoundResult = new Talrolio.SDK.Models.Form() { ui_token = TOKEN_TEXT, payload = this.Text_NoForms };
                    _result.items.Add(nofoundResult);
                }
                base.OnDataRetrieved(requestToken, live_data, _result);
            });
        }

        public void ClearNotificationIfNeeded()
        {
            base.ExecuteMethodOrSkip(nameof(this.ClearNotificationIfNeeded), () =>
            {
                // Acts only when the cached count of new forms is above zero. The callback moves
                // forms_utc forward to the paging start time and returns true only when that time
                // is later. Missing values count as the default, so an empty forms_utc is always
                // replaced by a set paging start.
                if (this.TalrolioApp.NotificationResultCacheGet(this.Faction.faction_id).forms_new > 0)
                {
                    this.TalrolioApp.NotificationInputUpdateValue(this.Faction.faction_id, (input, output) =>
                    {
                        if (this.DataTrackerPagingStarted.GetValueOrDefault() > input.forms_utc.GetValueOrDefault())
                        {
                            input.forms_utc = this.DataTrackerPagingStarted.GetValueOrDefault();
                            return true;
                        }
                        return false;
                    });
                }
            });
        }

        public void SetFilter(FormsViewModel.FormFilter formFilter, bool userGenerated)
        {
            // Filter and Data change before the view redraws the filter and a non-forced refresh
            // starts. Clearing notifications and recording analytics happen only for user-made
            // changes, so the call from Start does neither.
            base.ExecuteMethod(nameof(this.SetFilter), () =>
            {
                this.Filter = formFilter;
                this.Data = new System.Collections.Generic.List<Talrolio.SDK.Models.Form>();
                this.View.RenderFilter(true);
                this.DoRefreshData(false, false, null);
                if (userGenerated)
                {
                    this.ClearNotificationIfNeeded();
                }
                if (userGenerated)
                {
                    this.TalrolioApp.ViewPlatform.Analytics.TrackFilter("Form", formFilter.ToString());
                }
            });
        }

        public enum FormFilter
        {
            Pending,
            Current,
            Past
        }
    }
}
