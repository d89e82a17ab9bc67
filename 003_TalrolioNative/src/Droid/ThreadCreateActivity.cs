/*
 * Runs the screen for starting a forum thread or, in edit mode, changing an existing thread's
 * title and tags. OnCreate reads the RouteInfo passed in, looks up the faction and fills the
 * fields. Only when the route carries topic tags does it show a horizontal list of the selected
 * tags and wire the tags button. That button opens a popup of the topic tags, and tapping one
 * toggles it in Route.SelectedTags, the list the popup, tag list and upload share. Posting
 * validates the fields, sends either ChangeThreadAsync or CreateThread, and on success finishes
 * with the returned thread as the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Text.Method;
using AndroidX.RecyclerView.Widget;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talrolio.Native.Droid
{
	[Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio.DarkTop", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ThreadCreateActivity : BaseActivity, IViewModelView
	{
    #region Route 

    /// <summary>
    /// Navigation payload; the same screen serves both creating a thread and editing one
    /// (EditMode, with the Thread to edit).
    /// </summary>
    public class RouteInfo
    {
      public RouteInfo() { }
      public string PostText { get; set; }
      public string Body { get; set; }
      public string Title { get; set; }
      public Guid topic_id { get; set; }
      public Guid faction_id { get; set; }
      public bool EditMode { get; set; }
      public Thread Thread { get; set; }
      public List<TopicTag> TopicTags { get; set; }
      public List<TopicTag> SelectedTags { get; set; }
    }

    /// <summary>
    /// Returns the given route unchanged; callers build and fill the RouteInfo themselves.
    /// </summary>
    public static RouteInfo CreateRoute(RouteInfo routeInfo) { return routeInfo; }
    #endregion

    #region Constructors

    public ThreadCreateActivity() : base(nameof(ThreadCreateActivity))
    {
    }

    #endregion

    #region Properties

    protected Button btnPost { get { return GetControl<Button>(Resource.Id.btnPost); } }
    protected Button btnCancel { get { return GetControl<Button>(Resource.Id.btnCancel); } }
    protected LinearLayout btnTags { get { return GetControl<LinearLayout>(Resource.Id.btnTags); } }
    protected TextView lblTags { get { return GetControl<TextView>(Resource.Id.lblTags); } }
    protected TextView icnTag { get { return GetControl<TextView>(Resource.Id.icnTag); } }
    protected RecyclerView vwTags { get { return GetControl<RecyclerView>(Resource.Id.vwTags); } }
    protected LinearLayout vwTagContainer { get { return GetControl<LinearLayout>(Resource.Id.vwTagContainer); } }

    protected EditText txtTitle { get { return GetControl<EditText>(Resource.Id.txtTitle); } }
    protected EditText txtBody { get { return GetControl<EditText>(Resource.Id.txtBody); } }


    public RouteInfo Route { get; set; }

    Talrolio.SDK.Models.FactionPublic _faction = null;
    /// <summary>
    /// Set in OnCreate when the faction is found among the account's managed factions; otherwise
    /// _faction comes from the plain faction lookup.
    /// </summary>
    bool _isManager = false;

    public MediaViewModel ViewModel { get; set; }
    LinearLayoutManager _layoutManger;
    /// <summary>
    /// Created only when the route has topic tags. TagMenuClicked can use it because the tags
    /// button that leads there is wired only in that same case.
    /// </summary>
    CoreRecyclerArrayAdapter<CellForumTag, SDK.Models.TopicTag> _tagAdapter;

    #endregion

    #region UI Overrides

    protected override void OnCreate(Bundle savedInstanceState)
    {
      ExecuteMethod(nameof(OnCreate), () =>
      {
        base.OnCreate(savedInstanceState);
        // The route must be read first, since the faction lookup, button text, field values and
        // tag setup below all come from it.
        this.Route = this.GetRoute<RouteInfo>();
        this.ViewModel = new MediaViewModel(this);

        _faction = TalrolioApp.CurrentAccount.GetFactionManager(Route.faction_id);
        if(_faction != null) { _isManager = true; }
        else
        {
          _faction = TalrolioApp.CurrentAccount.GetFaction(Route.faction_id);
        }

        // The control properties look up views in this layout, so handlers and texts are set only
        // after it.
        SetContentView(Resource.Layout.ActivityForumThreadCreate);

        btnPost.Click += btnPost_Click;
        btnCancel.Click += btnCancel_Click;
        OnReturnDismiss(txtBody);

        btnPost.Text = Route.PostText;
        btnCancel.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Label_Cancel, "Cancel").ToUpper();
        txtBody.Hint = Container.TalrolioApp.GetLocalizedText(I18NToken.Label_EnterEntry, "Write an entry..");
        txtTitle.Hint = Container.TalrolioApp.GetLocalizedText(I18NToken.Label_EnterTitle, "Write a title..");
        txtBody.Text = Route.Body;
        txtTitle.Text = Route.Title;

        _layoutManger = new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false);
        vwTags.SetLayoutManager(_layoutManger);


        // With no topic tags, the list stays hidden and the tags button gets no handler, so
        // PromptTags and TagMenuClicked never run.
        if (Route.TopicTags == null || Route.TopicTags.Count == 0)
        {
          vwTags.SetGone(true);
        }
        else
        {
          btnTags.Click += btnTags_Click;
          // A null selection becomes an empty list, so the popup and toggle code can query it and
          // add to it.
          if (Route.SelectedTags == null) Route.SelectedTags = new List<TopicTag>();

          // Sorted by name once here; tags toggled on later are appended at the end.
          Route.SelectedTags = Route.SelectedTags.OrderBy(x => x.name).ToList();

          vwTags.SetGone(false);
          var tagsArray = Route.TopicTags.ToArray();
          // The adapter lists only the selected tags and receives an array copy, so each change to
          // SelectedTags has to be pushed with ReplaceData.
          _tagAdapter = new CoreRecyclerArrayAdapter<CellForumTag, SDK.Models.TopicTag>(this, this, Resource.Layout.CellForumTag, Route.SelectedTags.ToArray());
          vwTags.SetAdapter(_tagAdapter);
        }

        // Editing changes only the title and tags, so the body field is hidden and DoUploadEntry
        // skips its body check.
        if(Route.EditMode) { txtBody.SetGone(true); }
      });
    }

    public override void OnBackPressed()
    {
      // Back reports Canceled, like the cancel button, and slides the screen down.
      SetResult(Result.Canceled);
      base.OnBackPressed();
      this.OverridePendingTransitionDefault(0, Resource.Animation.slide_down);
    }

    #endregion

    #region Methods

    protected void DoUploadEntry()
    {
      ExecuteMethodAsync(nameof(DoUploadEntry), async () =>
      {
        HideKeyboard();
        try
        {

          // The route is the source for the request, so the typed text is copied into it before
          // validating. A title is always required; a body is required only when creating.
          Route.Body = txtBody.Text;
          Route.Title = txtTitle.Text;
          if(string.IsNullOrEmpty(Route.Title))
          {
            HUD.ShowErrorWithStatus(this, this.ViewModel.Text_General_MustProvideText, 1500);
            return;
          }
          if (Route.EditMode == false)
          {
            if (string.IsNullOrEmpty(Route.Body))
            {
              HUD.ShowErrorWithStatus(this, this.ViewModel.Text_General_MustProvideText, 1500);
              return;
            }
          }

          HUD.Show(this, this.ViewModel.Text_General_Sending);

          // The route holds this screen's own copy of an edited thread; the new title and tags
          // are saved on it.
          if (Route.EditMode)
          {
            // Thread.text holds the title, as in CreateThread, which also stores the title as
            // text.
            Route.Thread.text = Route.Title;
            Route.Thread.ApplyTags(Route.SelectedTags);
          }

          // Only a successful result closes the screen and returns the new or edited thread as
          // changed content; failures keep the screen open so the user can try again.
          var result = Route.EditMode ? await this.TalrolioApp.ChangeThreadAsync(Route.faction_id, Route.Thread) : await this.CreateThread(Route.faction_id, Route.topic_id, Route.Title, Route.Body, Route.SelectedTags);
          if (result.IsSuccess())
          {
            HUD.Dismiss();
            this.SetContentChangedResultJson(result.item);
            this.FinishWithAnimation(0, Resource.Animation.slide_down);            
          }
          else
          {
            HUD.ShowErrorWithStatus(this, result.GetMessage(this.ViewModel.Text_General_UnableToSubmit), 2500);            
          }
        }
        catch (Exception ex)
        {
          // Any exception while building or sending the request replaces the sending indicator
          // with the generic submit error and leaves the screen open.
          HUD.ShowErrorWithStatus(this, this.ViewModel.Text_General_UnableToSubmit, 2500);
        }

      });
    }

    /// <summary>
    /// Builds the start request with a new thread id, the current account and the current UTC time.
    /// The body is attached as the first entry, linked to the thread by thread_id. The server
    /// result is returned as is for DoUploadEntry to judge.
    /// </summary>
    protected Task<ItemResult<Thread>> CreateThread(Guid faction_id, Guid topic_id, string title, string text, List<TopicTag> selectedTags)
    {
      return ExecuteFunctionAsync(nameof(CreateThread), async () =>
      {
        var thread = new SDK.Models.Requests.ThreadStartInput()
        {
          thread_id = Guid.NewGuid(),
          topic_id = topic_id,
          account_id = this.TalrolioApp.CurrentAccount.account_id,
          stamp_utc = DateTime.UtcNow,
          text = title
        };

        thread.ApplyTags(selectedTags);
        thread.latest_entry = new SDK.Models.Entry() { entry_id = Guid.NewGuid(), thread_id = thread.thread_id, account_id = thread.account_id, text = text };

        var result = await this.TalrolioApp.StartThreadAsync(faction_id, thread);
        if (result.IsSuccess())
        {
          // The serialize and deserialize pair converts the current account into an AccountSimple
          // through their shared JSON property names.
          thread.account = JsonConvert.DeserializeObject<AccountSimple>(JsonConvert.SerializeObject(this.TalrolioApp.CurrentAccount));
        }
        return result;
      });
    }



    protected void PromptTags()
    {
      ExecuteMethod(nameof(PromptTags), () =>
      {
        var pop = new Android.Widget.PopupMenu(this, btnTags);

        var awsTypeface = FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME);
        var regularTypeface = FontLoader.GetFont(Assets, CoreAssumptions.FONT_MEDIUM);

        // Each menu item's id and order are its index in Route.TopicTags. TagMenuClicked maps the
        // clicked item back through that index, so the list must not change while the popup is
        // open.
        for (int ii = 0; ii < Route.TopicTags.Count; ii++)
        {
          var item = Route.TopicTags[ii];
          var icon = string.Empty;
          
          // Selection is matched by topic_tag_id rather than by object identity, so a tag from
          // SelectedTags matches an equal topic tag.
          var selected = Route.SelectedTags.Any(x => x.topic_tag_id == item.topic_tag_id);
          if(selected) { icon = "\uF046"; }
          else { icon = "\uF096"; }

          string checkString = icon + "  " + item.name;
          var checkSpans = new SpannableString(checkString);
          // The glyph gets the icon typeface and the name gets the regular one, both in the active
          // colour; two spaces separate them.
          checkSpans.SetStyleSpan(checkString, icon, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), awsTypeface, 0);
          checkSpans.SetStyleSpan(checkString, item.name, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), regularTypeface, 16.ToDip(this));

          pop.Menu.Add(0, ii, ii, checkSpans);
        }

        // Each tap builds a new popup with its own handler.
        pop.MenuItemClick += TagMenuClicked;
        pop.Show();
      });
    }

    protected void TagMenuClicked(object sender, PopupMenu.MenuItemClickEventArgs args)
    {
      ExecuteMethod(nameof(TagMenuClicked), () =>
      {
        args.Handled = false;
        var tag = Route.TopicTags[args.Item.ItemId];
        // A tag already selected, matched by id, is removed; otherwise the topic tag itself is
        // added.
        var item = Route.SelectedTags.FirstOrDefault(x => x.topic_tag_id == tag.topic_tag_id);

        if(item != null)
        {
          Route.SelectedTags.Remove(item);
        }
        else
        {
          Route.SelectedTags.Add(tag);
        }

        var awsTypeface = FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME);
        var regularTypeface = FontLoader.GetFont(Assets, CoreAssumptions.FONT_MEDIUM);
        var icon = string.Empty;
        // item reflects the state before the toggle: null means the tag was just added, so it gets
        // the glyph PromptTags uses for a selected tag.
        if (item == null) { icon = "\uF046"; }
        else { icon = "\uF096"; }

        string checkString = icon + "  " + tag.name;
        var checkSpans = new SpannableString(checkString);
        checkSpans.SetStyleSpan(checkString, icon, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), awsTypeface, 0);
        checkSpans.SetStyleSpan(checkString, tag.name, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), regularTypeface, 16.ToDip(this));


        // Replaces the clicked item's title in place so its mark matches the new state.
        args.Item.SetTitle(checkSpans);


        _tagAdapter.ReplaceData(Route.SelectedTags.ToArray());
        _tagAdapter.NotifyDataSetChanged();
      });
    }

    #endregion

    #region Event Handlers
    void btnCancel_Click(object sender, EventArgs e)
    {
      ExecuteMethod(nameof(btnCancel_Click), () =>
      {
        HideKeyboard();
        // Cancel reports Canceled without sending anything, and the typed fields are discarded.
        SetResult(Result.Canceled);
        this.FinishWithAnimation(0, Resource.Animation.slide_down);
      });
    }

    void btnPost_Click(object sender, EventArgs e)
    {
      DoUploadEntry();
    }

    void btnTags_Click(object sender, EventArgs e)
    {
      PromptTags();
    }
    #endregion

  }
}
