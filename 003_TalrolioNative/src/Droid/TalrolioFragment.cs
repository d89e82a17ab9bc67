/*
 * Hosts a faction's dashboard tab as a pager of up to three child fragments: a browse feed, an
 * engage container and a staff container. It also routes view-model callbacks to those children.
 * OnViewCreated builds the view model from RouteData and assembles the page and title lists in
 * matching order, dropping the browse entry in mini-header mode. It then wires the pager, its tab
 * indicator and this fragment as page listener. Feed calls go straight to the explore fragment,
 * while display-mode, notification and section calls find a page by looking up a container's
 * position in _fragments. OnResume hooks the media uploader's toast events, refreshes an upload
 * icon on the dashboard activity and consumes any one-shot navigation targets held in RouteData;
 * OnPause unhooks the toast events.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Talrolio.Droid;
using Talrolio.Native.Services.MediaUploader;
using Talrolio.Native.Surveys;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
  /// <summary>
  /// The hosting activity must implement IDashboardActivity, because OnViewCreated calls
  /// DashboardActivity.SetHeaderTitle straight away. The pager, indicator and header views come
  /// from the fragment_talrolio layout inflated in OnCreateView.
  /// </summary>
  public class TalrolioFragment : BaseRoutedFragment<TalrolioFragment.RouteInfo>, ITalrolioView, IDataListViewModelView<FeedItem>, IViewModelView, IDashboardChild, ViewPager.IOnPageChangeListener, IJavaObject, IDisposable
  {
    /// <summary>
    /// Upload indicator views, built by EnsureUploadIcon the first time SyncUploads sees active
    /// requests. They stay null until then, which is why SyncUploads and the toast handler test
    /// them before use.
    /// </summary>
    protected CoreTextView _lblUploadRotater;
    protected CoreTextView _lblUpload;
    protected RelativeLayout _vwUpload;
    private TabContainerFragment _engageContainerFragment;
    private TabContainerFragment _staffContainerFragment;
    private SocialFragment _exploreFragment;
    /// <summary>
    /// Pager pages in display order. The adapter, CurrentPageFragment, OnPageSelected and
    /// OnHeaderClicked all index into this list, so its order must match the one the adapter was
    /// built with.
    /// </summary>
    private List<BaseFragment> _fragments;
    /// <summary>
    /// The upload toast whose PropertyChanged is currently hooked, kept so the handler can be
    /// detached before another toast takes its place.
    /// </summary>
    private UploadToast _boundToast;

    public TalrolioFragment()
      : base("TalrolioFragment")
    {
    }

    /// <summary>
    /// Views from the inflated layout, looked up by resource id through GetControl on each access.
    /// </summary>
    protected CoreFooterTabPageIndicator tpIndicator
    {
      get
      {
        return this.GetControl<CoreFooterTabPageIndicator>(Resource.Id.tpIndicator);
      }
    }

    protected CoreViewPager vwPager
    {
      get
      {
        return this.GetControl<CoreViewPager>(Resource.Id.vwPager);
      }
    }

    protected RelativeLayout vwIndicatorContainer
    {
      get
      {
        return this.GetControl<RelativeLayout>(Resource.Id.vwIndicatorContainer);
      }
    }

    protected View vwHeadDivider
    {
      get
      {
        return this.GetControl<View>(Resource.Id.vwHeadDivider);
      }
    }

    public TalrolioViewModel ViewModel { get; set; }

    private CoreFragmentPagerAdapter PagerAdapter { get; set; }

    /// <summary>
    /// Null when the hosting activity is not an IDashboardActivity, because of the as-cast.
    /// </summary>
    public IDashboardActivity DashboardActivity
    {
      get
      {
        return this.Activity as IDashboardActivity;
      }
    }

    /// <summary>
    /// Replaced by InitializeSurveys on every view creation; the new instance is also published
    /// through the static SurveyManager.Recent.
    /// </summary>
    public SurveyManager SurveyManager { get; protected set; }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      // Inflates without a parent view; the framework attaches the returned view to the container
      // itself.
      return this.ExecuteFunction<View>(nameof (OnCreateView), () => inflater.Inflate(Resource.Layout.fragment_talrolio, null), (string) null);
    }

    public override void OnViewCreated(View view, Bundle savedInstanceState)
    {
      this.ExecuteMethod(nameof (OnViewCreated), () =>
      {
        base.OnViewCreated(view, savedInstanceState);
        // RouteData must already be set here: its Faction feeds the view model, the header title
        // and the tab setup below.
        this.ViewModel = new TalrolioViewModel(this, this.RouteData.Faction, true);
        string logoUrl = string.Empty;
        // The faction logo goes next to the header title only when its config enables tab logos;
        // otherwise an empty URL is passed.
        if (this.ViewModel.Faction.config.enable_tab_logo)
          logoUrl = this.ViewModel.Faction.logo.GetImageSmall();
        this.DashboardActivity.SetHeaderTitle(this.ViewModel.Faction.faction_id, this.ViewModel.Faction.display_name, logoUrl);
        this._exploreFragment = new SocialFragment(this);
        this._engageContainerFragment = new TabContainerFragment(this, true);
        this._staffContainerFragment = new TabContainerFragment(this, false);
        // Order is browse, engage, staff, giving indices 0, 1 and 2 when nothing is removed.
        this._fragments = new List<BaseFragment>()
        {
          this._exploreFragment,
          this._engageContainerFragment,
          this._staffContainerFragment
        };
        // Titles line up index for index with _fragments. The staff entry is empty because
        // GetPageTitleFormatted draws that tab as an icon only.
        List<string> titles = new List<string>()
        {
          this.ViewModel.Text_Browse,
          this.ViewModel.Text_Engage,
          string.Empty
        };
        // Mini-header mode drops browse from both lists together, leaving engage at 0 and staff at
        // 1. Lookups by IndexOf keep working; OnHeaderClicked and SyncNotifications take separate
        // branches for this mode.
        if (this.ViewModel.MiniHeader)
        {
          this._fragments.RemoveAt(0);
          titles.RemoveAt(0);
        }
        this.PagerAdapter = new CoreFragmentPagerAdapter(this.ChildFragmentManager, this._fragments.ToArray(), titles.ToArray());
        // Hands the adapter the styled-title and tab-width callbacks defined further down.
        this.PagerAdapter.GetPageTitleFormattedMethod = new Func<int, ICharSequence>(this.GetPageTitleFormatted);
        this.PagerAdapter.GetCustomTabWidthMethod = new Func<int, int>(this.GetCustomTabWidth);
        // Pages change only by tab, not by swipe. The offscreen limit equals the page count, so
        // switching tabs does not tear down a child's view.
        this.vwPager.DisableSwipePaging = true;
        this.vwPager.OffscreenPageLimit = this._fragments.Count;
        this.vwPager.Adapter = this.PagerAdapter;
        // This fragment listens on both the pager and the indicator; OnPageSelected is the only
        // listener method with a body.
        this.vwPager.AddOnPageChangeListener(this);
        this.tpIndicator.SetViewPager(this.vwPager);
        this.tpIndicator.SetOnPageChangeListener(this);
        // Mini-header hides the tab strip and shows the divider instead; the full header does the
        // opposite.
        if (this.ViewModel.MiniHeader)
        {
          this.vwIndicatorContainer.SetGone(true);
          this.vwHeadDivider.SetGone(false);
        }
        else
        {
          this.vwIndicatorContainer.SetGone(false);
          this.vwHeadDivider.SetGone(true);
        }
        // Surveys are set up and the view model started before the first page is told it is
        // visible. Index 0 is browse, or engage in mini-header mode, and it is notified directly
        // rather than through OnPageSelected.
        this.InitializeSurveys();
        this.ViewModel.Start();
        this._fragments[0].OnMadeVisibleInPager();
      }, (string) null);
    }

    /// <summary>
    /// Only the field changes; _fragments and the adapter are not touched. Afterwards the forwarded
    /// feed calls and the header's scroll-to-top go to newFragment.
    /// </summary>
    public void ReplaceExploreFragment(SocialFragment newFragment)
    {
      this.ExecuteMethod(nameof (ReplaceExploreFragment), () => this._exploreFragment = newFragment, (string) null);
    }

    public override void OnResume()
    {
      this.ExecuteMethod(nameof (OnResume), () =>
      {
        base.OnResume();
        this.ViewModel.OnAppear();
        IMediaUploader uploader = this.Container.MediaUploader();
        if (uploader != null)
        {
          // Removing before adding keeps exactly one subscription, even if OnResume runs twice
          // without an OnPause in between.
          uploader.ToastChanged -= this.UploaderToast_Changed;
          uploader.ToastChanged += this.UploaderToast_Changed;
        }
        // Upload state may have changed while paused, so the icon is refreshed first, then any
        // pending route target is consumed.
        this.SyncUploads();
        this.NavigateIfNeeded();
      }, (string) null);
    }

    public override void OnPause()
    {
      this.ExecuteMethod(nameof (OnPause), () =>
      {
        // Detached before base.OnPause so no toast change reaches this fragment while it is not
        // resumed.
        IMediaUploader uploader = this.Container.MediaUploader();
        if (uploader != null)
          uploader.ToastChanged -= this.UploaderToast_Changed;
        base.OnPause();
      }, (string) null);
    }

    public override void OnActivityResult(int requestCode, int resultCode, Intent data)
    {
      base.OnActivityResult(requestCode, resultCode, data);
    }

    /// <summary>
    /// Picks the page for the view model's mode by looking up the container's position, so it suits
    /// both layouts. For example, Staff goes to index 2 normally and 1 in mini-header mode. Every
    /// mode other than Staff goes to the engage page.
    /// </summary>
    public void RenderDisplayMode()
    {
      this.ExecuteMethod(nameof (RenderDisplayMode), () =>
      {
        switch (this.ViewModel.Mode)
        {
          case TalrolioViewModel.DisplayMode.Engage:
          default:
            this.vwPager.SetCurrentItem(this._fragments.IndexOf(this._engageContainerFragment), true);
            break;
          case TalrolioViewModel.DisplayMode.Staff:
            this.vwPager.SetCurrentItem(this._fragments.IndexOf(this._staffContainerFragment), true);
            break;
        }
      }, (string) null);
    }

    public void RenderEngageDisplayMode()
    {
      this.ExecuteMethod(nameof (RenderEngageDisplayMode), () => {}, (string) null);
    }

    public void RenderStaffDisplayMode()
    {
      this.ExecuteMethod(nameof (RenderStaffDisplayMode), () => {}, (string) null);
    }

    /// <summary>
    /// These feed calls (filter, bind, add, refreshing and load-more state) are passed unchanged to
    /// the explore fragment, which owns the browse list.
    /// </summary>
    public void RenderBrowseFilter(bool clearData)
    {
      this.ExecuteMethod(nameof (RenderBrowseFilter), () => this._exploreFragment.RenderBrowseFilter(clearData), (string) null);
    }

    public void BindData(bool live_data, List<FeedItem> data)
    {
      this.ExecuteMethod(nameof (BindData), () => this._exploreFragment.BindData(live_data, data), (string) null);
    }

    public void AddData(List<FeedItem> data)
    {
      this.ExecuteMethod(nameof (AddData), () => this._exploreFragment.AddData(data), (string) null);
    }

    public void OnDataRefreshing(bool refreshing)
    {
      this.ExecuteMethod(nameof (OnDataRefreshing), () => this._exploreFragment.OnDataRefreshing(refreshing), (string) null);
    }

    public void OnDataGettingMore(bool gettingMore)
    {
      this.ExecuteMethod(nameof (OnDataGettingMore), () => this._exploreFragment.OnDataGettingMore(gettingMore), (string) null);
    }

    public void OnRemovedFromDashboard()
    {
      this.ExecuteMethod(nameof (OnRemovedFromDashboard), () => {}, (string) null);
    }

    public void OnShownInDashboard()
    {
      this.ExecuteMethod(nameof (OnShownInDashboard), () => {}, (string) null);
    }

    public void SyncUploads()
    {
      // Runs on the main thread because it changes views and is also called from the toast
      // handlers below.
      this.ExecuteMethodOnMainThread(nameof (SyncUploads), () =>
      {
        List<UploadRequest> requestsList = this.ViewModel.GetActiveUploadRequests();
        // With active requests, the icon is built if needed, recoloured and added to the
        // dashboard. With none, the icon is removed and the spinner stopped.
        if (requestsList.Count > 0)
        {
          this.EnsureUploadIcon();
          // count is the number of requests not marked succeeded. For example, 3 requests with 1
          // not succeeded gives red text and leaves the spinner as it is. With 3 not succeeded the
          // text is red and the spinner is hidden too. With 0 the text takes the inactive colour.
          int count = requestsList.Where<UploadRequest>(x => x.Succeeded == false).Count<UploadRequest>();
          if (count > 0)
            this._lblUpload.SetTextColor(CoreAssumptions.COLOR_Red.ConvertHexToColor());
          else
            this._lblUpload.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
          if (count == requestsList.Count && this._lblUploadRotater != null)
          {
            this._lblUploadRotater.ClearAnimation();
            this._lblUploadRotater.SetGone(true);
          }
          // Binds the uploader's current toast only when none is bound yet; later swaps go through
          // UploaderToast_Changed. The synthetic PercentComplete event makes the spinner show the
          // toast's current progress at once instead of waiting for its next change.
          if (this._boundToast == null)
          {
            this._boundToast = this.Container.MediaUploader().CurrentToast;
            if (this._boundToast != null)
            {
              this._boundToast.PropertyChanged -= this._boundToast_PropertyChanged;
              this._boundToast.PropertyChanged += this._boundToast_PropertyChanged;
              this._boundToast_PropertyChanged(this._boundToast, new System.ComponentModel.PropertyChangedEventArgs("PercentComplete"));
            }
          }
          // This fragment is passed as the owner both here and to RemoveIcon below, so the two
          // calls refer to the same entry.
          this.Container.DashboardActivity.AddIcon(this, this._vwUpload);
        }
        else
        {
          this.Container.DashboardActivity.RemoveIcon(this);
          // The spinner exists only once EnsureUploadIcon has run.
          if (this._lblUploadRotater == null)
            return;
          this._lblUploadRotater.ClearAnimation();
          this._lblUploadRotater.SetGone(true);
        }
      });
    }

    public void OnHeaderClicked()
    {
      this.ExecuteMethod(nameof (OnHeaderClicked), () =>
      {
        // In mini-header mode browse is not in the pager, so the current page is a container and
        // the click goes to it. Otherwise all three pages are present, and indices 0, 1 and 2 map
        // directly to explore, engage and staff.
        if (this.ViewModel != null && this.ViewModel.MiniHeader)
        {
          (this.CurrentPageFragment() as TabContainerFragment)?.OnHeaderClicked();
        }
        else
        {
          if (this.vwPager.CurrentItem == 0)
          {
            if (this._exploreFragment == null)
              return;
            this._exploreFragment.ScrollToTop();
          }
          else if (this.vwPager.CurrentItem == 1)
          {
            if (this._engageContainerFragment == null)
              return;
            this._engageContainerFragment.ScrollToTop();
          }
          else
          {
            if (this.vwPager.CurrentItem != 2 || this._staffContainerFragment == null)
              return;
            this._staffContainerFragment.ScrollToTop();
          }
        }
      }, (string) null);
    }

    public void SyncNotifications(bool fromBackground)
    {
      this.ExecuteMethodOnMainThread(nameof (SyncNotifications), () =>
      {
        // The engage container syncs its own notifications; the tab badges below need the view
        // model.
        this._engageContainerFragment.SyncNotifications();
        if (this.ViewModel == null)
          return;
        // Badges come from the cached notification result for the current faction.
        NotificationInfo notificationInfo = this.TalrolioApp.NotificationResultCacheGet(this.ViewModel.Faction.faction_id);
        if (this.tpIndicator != null)
        {
          // In MiniHeader mode Browse is not in the pager, so there is no tab to badge for it;
          // otherwise it is the first page, even when an engage tab took over the explore fragment.
          if (!this.ViewModel.MiniHeader)
            this.tpIndicator.Tabs[0].ShowNotificationIcon = notificationInfo.browse_new > 0;
          // The engage tab's position is looked up, giving 1 normally and 0 in mini-header mode.
          // Its badge shows when GetTotalEngage is above zero.
          this.tpIndicator.Tabs[this._fragments.IndexOf(this._engageContainerFragment)].ShowNotificationIcon = notificationInfo.GetTotalEngage() > 0;
        }
        // Only a sync that comes from the background asks the view model to clear notifications.
        if (!fromBackground)
          return;
        this.ViewModel.ClearNotificationIfNeeded();
      });
    }

    public void SyncFab()
    {
      this.ExecuteMethod(nameof (SyncFab), () => this._engageContainerFragment.SyncFab(), (string) null);
    }

    public BaseFragment CurrentPageFragment()
    {
      // Depends on the pager's current item and _fragments sharing indices, which holds because
      // the adapter was built from this same list.
      return this.ExecuteFunction<BaseFragment>(nameof (CurrentPageFragment), () => this._fragments[this.vwPager.CurrentItem], (string) null);
    }

    protected void InitializeSurveys()
    {
      this.ExecuteMethod(nameof (InitializeSurveys), () =>
      {
        // The previous manager held in the static Recent is disposed before a new one is created
        // and published, so only the newest manager stays referenced there.
        if (SurveyManager.Recent != null)
          SurveyManager.Recent = _CoreExtensions.DisposeSafe<SurveyManager>(SurveyManager.Recent);
        this.SurveyManager = new SurveyManager(this.TalrolioApp);
        SurveyManager.Recent = this.SurveyManager;
        // The listener is registered under this class's name, and both callbacks end in SyncFab on
        // the main thread.
        this.SurveyManager.RegisterListener(nameof (TalrolioFragment), new SurveyListener()
        {
          MissionsAvailable = new Action<int>(this.OnMissionsAvailable),
          SelfRetrieved = new Action(this.OnSelfRetrieved)
        });
        // The manager and its listener are created even when surveys are disabled; only
        // Initialize, which takes the faction id, is skipped.
        if (!this.ViewModel.Faction.config.survey_enabled || this.SurveyManager == null)
          return;
        this.SurveyManager.Initialize(this.ViewModel.Faction.faction_id);
      }, (string) null);
    }

    public void NavigateIfNeeded()
    {
      // Each step checks its own RouteData target and starts its own asynchronous navigation when
      // one is set; a route with no targets does nothing. Because this runs from OnResume, targets
      // set before the fragment resumes are acted on then.
      this.ExecuteMethod(nameof (NavigateIfNeeded), () =>
      {
        this.NavigateToProgramRemarksIfNeeded();
        this.NavigateToRemarksIfNeeded();
        this.NavigateToCommentsIfNeeded();
        this.NavigateToConversationIfNeeded();
        this.NavigateToOccasionIfNeeded();
        this.NavigateToThreadIfNeeded();
        this.NavigateToTopicIfNeeded();
        this.NavigateToOccasionRemarksIfNeeded();
      }, (string) null);
    }

    protected void NavigateToOccasionIfNeeded()
    {
      this.ExecuteMethodAsync(nameof (NavigateToOccasionIfNeeded), async () =>
      {
        try
        {
          // Every NavigateTo…IfNeeded method follows the same pattern: read the target, clear it
          // on RouteData before awaiting, then navigate. Clearing first means a later OnResume
          // finds nothing and does not open the same screen again, even when navigation fails.
          Guid? occasionFor = this.RouteData.OccasionFor;
          if (occasionFor.HasValue)
          {
            Guid occasion_id = occasionFor.Value;
            this.RouteData.OccasionFor = new Guid?();
            await NavigateHelper.NavigateToOccasion(this, this.Context, this.RouteData.Faction, occasion_id);
          }
        }
        catch (System.Exception ex)
        {
          // Any failure, including one in the navigation helper, is shown as the view model's
          // generic unable-to-load message with a duration argument of 1500 instead of being
          // rethrown.
          HUD.ShowErrorWithStatus(this.Context, this.ViewModel.Text_General_UnableToLoad, 1500);
        }
      }, (string) null);
    }

    protected void NavigateToConversationIfNeeded()
    {
      this.ExecuteMethodAsync("NavigateToConversationIfNeeded", async () =>
      {
        try
        {
          Guid? conversationFor = this.RouteData.ConversationFor;
          if (conversationFor.HasValue)
          {
            Guid conversation_id = this.RouteData.ConversationFor.Value;
            // The optional Specific id selects a message inside the conversation. It is cleared
            // together with the main target so a stale value is not paired with a later one.
            Guid? message_id = this.RouteData.ConversationForSpecific;
            this.RouteData.ConversationFor = new Guid?();
            this.RouteData.ConversationForSpecific = new Guid?();
            await NavigateHelper.NavigateToConversation(this, this.Context, this.RouteData.Faction, conversation_id, message_id);
          }
        }
        catch (System.Exception ex)
        {
          HUD.ShowErrorWithStatus(this.Context, this.ViewModel.Text_General_UnableToLoad, 1500);
        }
      }, (string) null);
    }

    protected void NavigateToRemarksIfNeeded()
    {
      this.ExecuteMethodAsync("NavigateToRemarksIfNeeded", async () =>
      {
        try
        {
          Guid? remarksFor = this.RouteData.RemarksFor;
          if (remarksFor.HasValue)
          {
            Guid bulletin_id = this.RouteData.RemarksFor.Value;
            // The optional remark id is passed through as is; a null value is handed to
            // NavigateToRemark unchanged.
            Guid? remark_id = this.RouteData.RemarksForSpecific;
            this.RouteData.RemarksFor = new Guid?();
            this.RouteData.RemarksForSpecific = new Guid?();
            await NavigateHelper.NavigateToRemark(this, this.Context, this.RouteData.Faction, bulletin_id, remark_id);
          }
        }
        catch (System.Exception ex)
        {
          HUD.ShowErrorWithStatus(this.Context, this.ViewModel.Text_General_UnableToLoad, 1500);
        }
      }, (string) null);
    }

    protected void NavigateToProgramRemarksIfNeeded()
    {
      this.ExecuteMethodAsync(nameof (NavigateToProgramRemarksIfNeeded), async () =>
      {
        try
        {
          Guid? programRemarksFor = this.RouteData.ProgramRemarksFor;
          if (programRemarksFor.HasValue)
          {
            Guid program_id = this.RouteData.ProgramRemarksFor.Value;
            // Same pattern as the other remark routes: the program id is required and the inner
            // remark id is optional.
            Guid? program_remark_id = this.RouteData.ProgramRemarksForSpecific;
            this.RouteData.ProgramRemarksFor = new Guid?();
            this.RouteData.ProgramRemarksForSpecific = new Guid?();
            await NavigateHelper.NavigateToProgramRemark(this, this.Context, this.RouteData.Faction, program_id, program_remark_id);
          }
        }
        catch (System.Exception ex)
        {
          HUD.ShowErrorWithStatus(this.Context, this.ViewModel.Text_General_UnableToLoad, 1500);
        }
      }, (string) null);
    }

    protected void NavigateToOccasionRemarksIfNeeded()
    {
      this.ExecuteMethodAsync(nameof (NavigateToOccasionRemarksIfNeeded), async () =>
      {
        try
        {
          Guid? remarksFor = this.RouteData.OccasionRemarksFor;
          if (remarksFor.HasValue)
          {
            Guid occasion_id = this.RouteData.OccasionRemarksFor.Value;
            // The occasion id is required and the inner remark id is optional; both are cleared
            // before the await.
            Guid? occasion_remark_id = this.RouteData.OccasionRemarksForSpecific;
            this.RouteData.OccasionRemarksFor = new Guid?();
            this.RouteData.OccasionRemarksForSpecific = new Guid?();
            await NavigateHelper.NavigateToOccasionRemark(this, this.Context, this.RouteData.Faction, occasion_id, occasion_remark_id);
          }
        }
        catch (System.Exception ex)
        {
          HUD.ShowErrorWithStatus(this.Context, this.ViewModel.Text_General_UnableToLoad, 1500);
        }
      }, (string) null);
    }

    protected void NavigateToThreadIfNeeded()
    {
      this.ExecuteMethodAsync(nameof (NavigateToThreadIfNeeded), async () =>
      {
        try
        {
          Guid? threadFor = this.RouteData.ThreadFor;
          if (threadFor.HasValue)
          {
            Guid thread_id = this.RouteData.ThreadFor.Value;
            Guid? entry_id = this.RouteData.ThreadEntryFor;
            // Thread routes can carry an entry id and a rank alongside the thread id; all three
            // are cleared together before navigating.
            int? rank = this.RouteData.ThreadEntryRankFor;
            this.RouteData.ThreadFor = new Guid?();
            this.RouteData.ThreadEntryFor = new Guid?();
            this.RouteData.ThreadEntryRankFor = new int?();
            await NavigateHelper.NavigateToThread(this, this.Context, this.RouteData.Faction, thread_id, entry_id, rank);
          }
        }
        catch (System.Exception ex)
        {
          HUD.ShowErrorWithStatus(this.Context, this.ViewModel.Text_General_UnableToLoad, 1500);
        }
      }, (string) null);
    }

    protected void NavigateToTopicIfNeeded()
    {
      this.ExecuteMethodAsync(nameof (NavigateToTopicIfNeeded), async () =>
      {
        try
        {
          // Topic routes have no inner target, so only TopicFor is read and cleared.
          if (this.RouteData.TopicFor.HasValue)
          {
            Guid topic_id = this.RouteData.TopicFor.Value;
            this.RouteData.TopicFor = new Guid?();
            await NavigateHelper.NavigateToTopic(this, this.Context, this.RouteData.Faction, topic_id);
          }
        }
        catch (System.Exception ex)
        {
          HUD.ShowErrorWithStatus(this.Context, this.ViewModel.Text_General_UnableToLoad, 1500);
        }
      }, (string) null);
    }

    public void NavigateToSection(UIContentType contentType)
    {
      this.ExecuteMethod(nameof (NavigateToSection), () =>
      {
        try
        {
          // With a more button, the current page's container resolves the section itself.
          if (this.ViewModel.HasMoreButton)
          {
            (this.CurrentPageFragment() as TabContainerFragment)?.NavigateToSection(contentType);
          }
          else
          {
            // Without one, the first tab config whose content matches is looked up in each of the
            // engage and staff maps. For example, content found only in the staff map leaves
            // engageTab null, so only the Staff branch runs. That branch switches the mode to
            // Staff and selects that tab position.
            TalrolioViewModel.TabConfig engageTab = this.ViewModel.EngageDisplayMap.Select<KeyValuePair<TalrolioViewModel.TabPosition, TalrolioViewModel.TabConfig>, TalrolioViewModel.TabConfig>(x => x.Value).FirstOrDefault<TalrolioViewModel.TabConfig>(x => x.Content == contentType);
            TalrolioViewModel.TabConfig staffTab = this.ViewModel.StaffDisplayMap.Select<KeyValuePair<TalrolioViewModel.TabPosition, TalrolioViewModel.TabConfig>, TalrolioViewModel.TabConfig>(x => x.Value).FirstOrDefault<TalrolioViewModel.TabConfig>(x => x.Content == contentType);
            if (engageTab != null)
            {
              this.ViewModel.SetDisplayMode(TalrolioViewModel.DisplayMode.Engage, true);
              this.ViewModel.SetEngageDisplayTab(engageTab.Position);
              // The container shown for the mode selects the tab in its own pager. If the content
              // appears in both maps, the Staff match applies last and wins.
              this._engageContainerFragment.NavigateToSection(contentType);
            }
            // No staff match leaves whatever the engage branch set, or nothing at all when neither
            // map has the content.
            if (staffTab == null)
              return;
            this.ViewModel.SetDisplayMode(TalrolioViewModel.DisplayMode.Staff, true);
            this.ViewModel.SetStaffDisplayTab(staffTab.Position);
            this._staffContainerFragment.NavigateToSection(contentType);
          }
        }
        catch (System.Exception ex)
        {
          // Errors from either branch are shown with the generic unable-to-load message.
          HUD.ShowErrorWithStatus(this.Context, this.ViewModel.Text_General_UnableToLoad, 1500);
        }
      }, (string) null);
    }

    protected void NavigateToCommentsIfNeeded()
    {
      this.ExecuteMethodAsync(nameof (NavigateToCommentsIfNeeded), async () =>
      {
        try
        {
          Guid? commentsFor = this.RouteData.CommentsFor;
          if (commentsFor.HasValue)
          {
            Guid feed_item_id = this.RouteData.CommentsFor.Value;
            // The optional comment id selects one comment within the feed item's thread; it is
            // cleared together with CommentsFor.
            Guid? comment_id = this.RouteData.CommentsForSpecific;
            this.RouteData.CommentsFor = new Guid?();
            this.RouteData.CommentsForSpecific = new Guid?();
            await NavigateHelper.NavigateToComment(this, this.Context, this.RouteData.Faction, feed_item_id, comment_id);
          }
        }
        catch (System.Exception ex)
        {
          HUD.ShowErrorWithStatus(this.Context, this.ViewModel.Text_General_UnableToLoad, 1500);
        }
      }, (string) null);
    }

    protected void EnsureUploadIcon()
    {
      // Builds the upload icon once: a RelativeLayout holding two icon-font glyphs centred on top
      // of each other. The small label carries the status colour, and the larger spinner glyph,
      // added last, draws above it. Later calls return at once because _vwUpload is already set.
      this.ExecuteMethod(nameof (EnsureUploadIcon), () =>
      {
        if (this._vwUpload != null)
          return;
        this._vwUpload = new RelativeLayout(this.Context);
        this._vwUpload.SetLinearLayoutSize(this.Context, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        // Tapping the icon opens the upload dialog through _vwUpload_Click.
        this._vwUpload.Click += this._vwUpload_Click;
        this._lblUpload = new CoreTextView(this.Context);
        this._lblUpload.SetRelativeLayoutSize(this.Context, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        this._lblUpload.SetRelativeLayoutRule(this.Context, LayoutRules.CenterInParent);
        this._lblUpload.Text = "\uF093";
        this._lblUpload.SetCustomFont(CoreAssumptions.FONT_AWESOME);
        this._lblUpload.TextSize = 11f;
        this._lblUpload.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
        this._vwUpload.AddView(this._lblUpload);
        this._lblUploadRotater = new CoreTextView(this.Context);
        this._lblUploadRotater.SetRelativeLayoutSize(this.Context, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        this._lblUploadRotater.SetRelativeLayoutRule(this.Context, LayoutRules.CenterInParent);
        this._lblUploadRotater.Text = "\uF1CE";
        this._lblUploadRotater.SetCustomFont(CoreAssumptions.FONT_AWESOME);
        this._lblUploadRotater.TextSize = 23f;
        this._lblUploadRotater.SetTextColor(CoreAssumptions.COLOR_InactiveOnDark.ConvertHexToColor());
        this._vwUpload.AddView(this._lblUploadRotater);
      }, (string) null);
    }

    protected ICharSequence GetPageTitleFormatted(int position)
    {
      // Each tab title is an icon glyph, three spaces and a label, styled as two spans. The glyph
      // uses the icon font and the label the bold font, both at 16 dip in the active colour. Pages
      // are matched by IndexOf, so in mini-header mode the explore lookup gives -1 and never
      // matches, and position 0 gets the engage title.
      return this.ExecuteFunction<ICharSequence>(nameof (GetPageTitleFormatted), () =>
      {
        Typeface iconFont = FontLoader.GetFont(this.Context.Assets, CoreAssumptions.FONT_AWESOME);
        Typeface boldFont = FontLoader.GetFont(this.Context.Assets, CoreAssumptions.FONT_BOLD);
        if (this._fragments.IndexOf(this._exploreFragment) == position)
        {
          string icon = "\uF265";
          string title = icon + "   " + this.ViewModel.Text_Browse;
          SpannableString spannableString = new SpannableString(title);
          spannableString.SetStyleSpan(title, icon, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), iconFont, _ViewExtensions.ToDip(16, this.Context));
          spannableString.SetStyleSpan(title, this.ViewModel.Text_Browse, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), boldFont, _ViewExtensions.ToDip(16, this.Context));
          return spannableString;
        }
        if (this._fragments.IndexOf(this._engageContainerFragment) == position)
        {
          string icon = "\uF260";
          string title = icon + "   " + this.ViewModel.Text_Engage;
          SpannableString spannableString = new SpannableString(title);
          spannableString.SetStyleSpan(title, icon, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), iconFont, _ViewExtensions.ToDip(16, this.Context));
          spannableString.SetStyleSpan(title, this.ViewModel.Text_Engage, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), boldFont, _ViewExtensions.ToDip(16, this.Context));
          return spannableString;
        }
        // Any position matching no page gets an empty string. The staff tab is its icon plus one
        // space with no label, which suits the fixed width from GetCustomTabWidth.
        if (this._fragments.IndexOf(this._staffContainerFragment) != position)
          return new Java.Lang.String("");
        string staffIcon = this.ViewModel.Icon_Building;
        string staffTitle = staffIcon + " ";
        SpannableString staffSpannableString = new SpannableString(staffTitle);
        staffSpannableString.SetStyleSpan(staffTitle, staffIcon, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), iconFont, _ViewExtensions.ToDip(16, this.Context));
        staffSpannableString.SetStyleSpan(staffTitle, " ", TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), boldFont, _ViewExtensions.ToDip(16, this.Context));
        return staffSpannableString;
      }, (string) null);
    }

    protected int GetCustomTabWidth(int position)
    {
      return this.ExecuteFunction<int>(nameof (GetPageTitleFormatted), () =>
      {
        // Only the staff tab gets a fixed width, 50 passed through ToDip; every other position
        // returns 0.
        if (this._fragments.IndexOf(this._staffContainerFragment) == position)
          return _ViewExtensions.ToDip(50, this.Context);
        return 0;
      }, (string) null);
    }

    public void OnPageScrollStateChanged(int state)
    {
    }

    public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
    {
    }

    public void OnPageSelected(int position)
    {
      // Tells the newly selected child it is visible; position indexes _fragments directly.
      this.ExecuteMethod(nameof (OnPageSelected), () => this._fragments[position].OnMadeVisibleInPager(), (string) null);
    }

    protected void OnMissionsAvailable(int count)
    {
      // The mission count is not used; any change just runs SyncFab through the engage container
      // on the main thread.
      this.ExecuteMethodOnMainThread(nameof (OnMissionsAvailable), () => this.SyncFab());
    }

    protected void OnSelfRetrieved()
    {
      this.ExecuteMethodOnMainThread("int count", () => this.SyncFab());
    }

    private void UploaderToast_Changed(object sender, ToastChangedEventArgs e)
    {
      this.ExecuteMethodOnMainThread(nameof (UploaderToast_Changed), () =>
      {
        // Detaches from the old toast before switching, so a replaced toast can no longer drive
        // the spinner.
        if (this._boundToast != null)
          this._boundToast.PropertyChanged -= this._boundToast_PropertyChanged;
        this._boundToast = e.Toast;
        if (this._boundToast != null)
        {
          this._boundToast.PropertyChanged -= this._boundToast_PropertyChanged;
          this._boundToast.PropertyChanged += this._boundToast_PropertyChanged;
          // A synthetic progress event shows the new toast's state at once.
          this._boundToast_PropertyChanged(this._boundToast, new System.ComponentModel.PropertyChangedEventArgs("PercentComplete"));
        }
        else
          this.SyncUploads();
      });
    }

    private void _boundToast_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      this.ExecuteMethodOnMainThread(nameof (_boundToast_PropertyChanged), () =>
      {
        UploadToast uploadToast = sender as UploadToast;
        // Only PercentComplete changes from an UploadToast sender are handled; other property
        // names and senders are ignored.
        if (!(e.PropertyName == "PercentComplete") || uploadToast == null)
          return;
        if (this._vwUpload == null)
        {
          // If the icon was never built, SyncUploads builds it. Because _boundToast is already
          // set, it does not bind a second time.
          this.SyncUploads();
        }
        else if (uploadToast.PercentComplete != 100)
        {
          this.LogTrace("Upload:" + uploadToast.PercentComplete, "");
          Android.Views.Animations.Animation animation = AnimationUtils.LoadAnimation(this.Context, Resource.Animation.anim_rotate_forever);
          // FillAfter keeps the animation's end state; the rotation is started again on every
          // progress change while the upload runs.
          animation.FillAfter = true;
          this._lblUploadRotater.SetGone(false);
          this._lblUploadRotater.StartAnimation(animation);
        }
        else
        {
          this._lblUploadRotater.ClearAnimation();
          this._lblUploadRotater.SetGone(true);
          this.SyncUploads();
        }
      });
    }

    private void _vwUpload_Click(object sender, EventArgs e)
    {
      this.ExecuteMethod(nameof (_vwUpload_Click), () =>
      {
        // The dialog gets the view model's method rather than a list, so it can fetch the active
        // requests itself whenever it needs them.
        UploadDialog.UploadData data = new UploadDialog.UploadData()
        {
          GetActiveUploadRequestsMethod = new Func<List<UploadRequest>>(this.ViewModel.GetActiveUploadRequests)
        };
        new UploadDialog(this.Activity).Initialize(data);
      }, (string) null);
    }

    /// <summary>
    /// Route data for this fragment. Faction is required, and each …For id is a one-shot navigation
    /// target consumed and cleared by the matching NavigateTo…IfNeeded method. The …Specific
    /// values, ThreadEntryFor and ThreadEntryRankFor are optional inner targets cleared together
    /// with their main target.
    /// </summary>
    public class RouteInfo
    {
      public FactionPublic Faction { get; set; }

      public Guid? RemarksFor { get; set; }

      public Guid? ProgramRemarksFor { get; set; }

      public Guid? OccasionRemarksFor { get; set; }

      public Guid? CommentsFor { get; set; }

      public Guid? ConversationFor { get; set; }

      public Guid? OccasionFor { get; set; }

      public Guid? RemarksForSpecific { get; set; }

      public Guid? ProgramRemarksForSpecific { get; set; }

      public Guid? CommentsForSpecific { get; set; }

      public Guid? ConversationForSpecific { get; set; }

      public Guid? OccasionRemarksForSpecific { get; set; }

      public Guid? ThreadFor { get; set; }

      public Guid? ThreadEntryFor { get; set; }

      public int? ThreadEntryRankFor { get; set; }

      public Guid? TopicFor { get; set; }
    }
  }
}
