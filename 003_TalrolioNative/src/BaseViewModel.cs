/*
 * Base classes for the view models. BaseViewModelLanguage reaches the app through Container and
 * serves shared localized texts, each with an English default. BaseViewModel adds the
 * start/appear/disappear hooks and the HasAppeared flag, and BaseViewModel<TView> keeps the typed
 * view. BaseDataItemViewModel drives a single item. Start begins a refresh and marks it pending
 * until that refresh completes, and OnAppear reads that mark and HasAppeared so the first
 * appearance right after Start does not fetch a second time. Results reach OnDataRetrieved, which
 * keeps the previous item on failure and binds the view either way.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK;

namespace Talrolio.Native
{
    /// <summary>
    /// Base of the view models: the view it drives, the app, the shared texts, and the
    /// start/appear/disappear lifecycle its screen calls.
    /// </summary>
    public abstract class BaseViewModel : BaseViewModelLanguage
    {
        /// <summary>
        /// The view argument is not kept here; BaseViewModel&lt;TView&gt; stores it.
        /// </summary>
        protected BaseViewModel(IViewModelView view, string trackPrefix) : base(trackPrefix)
        {
        }

        /// <summary>
        /// OnAppear sets this and nothing here clears it, so it stays true after the first
        /// appearance.
        /// </summary>
        public bool HasAppeared { get; set; }

        public virtual void Start()
        {
        }

        /// <summary>
        /// Overrides must call base.OnAppear for HasAppeared to change; BaseDataItemViewModel reads
        /// the flag before making that call.
        /// </summary>
        public virtual void OnAppear()
        {
            HasAppeared = true;
        }

        public virtual void OnDisappear()
        {
        }
    }

    /// <summary>A view model that knows its view by its own interface.</summary>
    public abstract class BaseViewModel<TView> : BaseViewModel where TView : IViewModelView
    {
        protected BaseViewModel(TView view, string trackPrefix) : base(view, trackPrefix)
        {
            // Assigned once; the property has no setter, so the view cannot be swapped later.
            View = view;
        }

        public TView View { get; }
    }

    /// <summary>
    /// The texts every screen shares (loading, errors, buttons), without a view; cells that need
    /// them keep one of these.
    /// </summary>
    public class BaseViewModelLanguage : BaseClass
    {
        public BaseViewModelLanguage(string trackPrefix) : base(trackPrefix)
        {
        }

        /// <summary>
        /// Read from Container on every access and not cached here; each Text_ property below goes
        /// through it on every read.
        /// </summary>
        public ITalrolioApp TalrolioApp => Container.TalrolioApp;

        /// <summary>
        /// Every Text_ property calls GetLocalizedText on each read, passing a token and the
        /// English text that goes with it.
        /// </summary>
        public string Text_General_Archive => TalrolioApp.GetLocalizedText(I18NToken.General_Archive, "Archive");
        public string Text_General_Cancel => TalrolioApp.GetLocalizedText(I18NToken.General_Cancel, "Cancel");
        public string Text_General_Delete => TalrolioApp.GetLocalizedText(I18NToken.General_Delete, "Delete");
        public string Text_General_EmailWatermark => TalrolioApp.GetLocalizedText(I18NToken.General_EmailWatermark, "Email");
        public string Text_General_ErrorSearching => TalrolioApp.GetLocalizedText(I18NToken.General_ErrorSearching, "Error searching, please try again.");
        public string Text_General_ErrorUploading => TalrolioApp.GetLocalizedText(I18NToken.General_ErrorUploading, "Error uploading, please try again.");
        public string Text_General_Leave => TalrolioApp.GetLocalizedText(I18NToken.General_Leave, "Leave");
        public string Text_General_Loading => TalrolioApp.GetLocalizedText(I18NToken.General_Loading, "Loading...");
        public string Text_General_LoadingPhoto => TalrolioApp.GetLocalizedText(I18NToken.General_LoadingPhoto, "Loading photo...");
        public string Text_General_LoadingVideo => TalrolioApp.GetLocalizedText(I18NToken.General_LoadingVideo, "Loading video...");
        public string Text_General_MustProvideText => TalrolioApp.GetLocalizedText(I18NToken.General_MustProvideText, "You must provide some text");
        /// <summary>
        /// Carries a {0} placeholder the caller fills, e.g.
        /// string.Format(Text_General_NoResultsFor, "cats").
        /// </summary>
        public string Text_General_NoResultsFor => TalrolioApp.GetLocalizedText(I18NToken.General_NoResultsFor, "No results for {0}");
        public string Text_General_NoResultsFound => TalrolioApp.GetLocalizedText(I18NToken.General_NoResultsFound, "No results found");
        public string Text_General_NoThanks => TalrolioApp.GetLocalizedText(I18NToken.General_NoThanks, "No Thanks");
        public string Text_General_Notice => TalrolioApp.GetLocalizedText(I18NToken.General_Notice, "Notice");
        public string Text_General_OK => TalrolioApp.GetLocalizedText(I18NToken.General_OK, "OK");
        public string Text_General_PasswordWatermark => TalrolioApp.GetLocalizedText(I18NToken.General_PasswordWatermark, "Password");
        public string Text_General_Photo => TalrolioApp.GetLocalizedText(I18NToken.General_Photo, "Photo");
        public string Text_General_Post => TalrolioApp.GetLocalizedText(I18NToken.General_Post, "Post");
        public string Text_General_Processing => TalrolioApp.GetLocalizedText(I18NToken.General_Processing, "Processing...");
        public string Text_General_Sending => TalrolioApp.GetLocalizedText(I18NToken.General_Sending, "Sending...");
        public string Text_General_Starting => TalrolioApp.GetLocalizedText(I18NToken.General_Starting, "Starting...");
        public string Text_General_TagSomeone => TalrolioApp.GetLocalizedText(I18NToken.General_TagSomeone, "Tag someone");
        public string Text_General_UnArchive => TalrolioApp.GetLocalizedText(I18NToken.General_UnArchive, "Unarchive");
        public string Text_General_UnableToLoad => TalrolioApp.GetLocalizedText(I18NToken.General_UnableToLoad, "Unable to load, please try again.");
        public string Text_General_UnableToSubmit => TalrolioApp.GetLocalizedText(I18NToken.General_UnableToSubmit, "Unable to submit, please try again.");
        public string Text_General_Update => TalrolioApp.GetLocalizedText(I18NToken.General_Update, "Update");
        public string Text_General_UploadPhoto => TalrolioApp.GetLocalizedText(I18NToken.General_UploadPhoto, "Upload Photo");
        public string Text_General_UploadVideo => TalrolioApp.GetLocalizedText(I18NToken.General_UploadVideo, "Upload Video");
        public string Text_General_Video => TalrolioApp.GetLocalizedText(I18NToken.General_Video, "Video");
        public string Text_General_WritePost => TalrolioApp.GetLocalizedText(I18NToken.General_WritePost, "Write a post");
    }

    /// <summary>
    /// A view model of one item: refreshes it (cached, then live) and binds it to its view.
    /// </summary>
    public abstract class BaseDataItemViewModel<TModel, TView> : BaseViewModel<TView> where TView : IDataItemViewModelView<TModel>
    {
        protected BaseDataItemViewModel(TView view, string trackPrefix) : base(view, trackPrefix)
        {
        }

        public TModel Data { get; set; }

        /// <summary>When the latest paging (or search) began.</summary>
        public DateTime? DataTrackerPagingStarted { get; set; }
        public DateTime? PagingStartedUtc { get; set; }

        public virtual bool SupressRefreshDataOnAppear { get; set; }

        /// <summary>
        /// True from Start until Start's own refresh completes; the onComplete callback clears it
        /// in a finally block, so it is cleared even if the fetch throws.
        /// </summary>
        bool _started;

        /// <summary>Issues the first refresh; an appearance while it is on its way leaves the data to it.</summary>
        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                base.Start();
                _started = true;
                // The callback clears _started only after this refresh ends, which is what lets
                // OnAppear tell whether Start's fetch is still under way.
                DoRefreshData(false, false, () => _started = false);
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                // Computed before base.OnAppear sets HasAppeared. Start then appear while pending:
                // false || !true → no refresh. Start's fetch already done: !false → refresh. Any
                // later appearance: HasAppeared true → refresh.
                var refresh = HasAppeared || !_started;
                base.OnAppear();
                if (refresh && !SupressRefreshDataOnAppear)
                {
                    // No onComplete is passed, so _started is left as it is.
                    DoRefreshData(false);
                }
            });
        }

        /// <summary>Fetches the item again; clearData first forgets the one shown.</summary>
        public Task DoRefreshData(bool force = false, bool clearData = false, Action onComplete = null)
        {
            return ExecuteMethodAsync(nameof(DoRefreshData), async () =>
            {
                if (clearData)
                {
                    // Only the field is reset here; the view is not rebound until OnDataRetrieved
                    // runs.
                    Data = default(TModel);
                }
                OnDataRefreshing(true);
                // The finally block always ends the refreshing state and calls onComplete, even
                // when PerformRefreshData throws.
                try
                {
                    await PerformRefreshData(force);
                }
                finally
                {
                    OnDataRefreshing(false);
                    onComplete?.Invoke();
                }
            });
        }

        /// <summary>
        /// force is the value given to DoRefreshData, passed through unchanged.
        /// </summary>
        protected abstract Task PerformRefreshData(bool force);

        protected virtual void OnDataRefreshing(bool refreshing) => View.OnDataRefreshing(refreshing);

        /// <summary>
        /// Treats the result as live data.
        /// </summary>
        protected void OnDataRetrieved(ItemResult<TModel> data) => OnDataRetrieved(true, data);

        protected virtual void OnDataRetrieved(bool live_data, ItemResult<TModel> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                // A null or unsuccessful result keeps the previous Data, which may be default
                // after clearData, but the view is still bound below with that value.
                if (data != null && data.IsSuccess())
                {
                    Data = data.item;
                }
                View.BindData(live_data, Data);
            });
        }
    }
}
