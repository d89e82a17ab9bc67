/*
 * Builds a public profile screen for a plain account or for a "seat" (a principal) in a faction.
 * The screen is one flat list of rows whose ui_tag marks each row as a header, action, command or
 * account. Start binds the action rows at once. A refresh fetches the available commands once,
 * loads the profile, rebuilds the actions and appends a conversation action, related accounts and
 * profile fields grouped under headers. The class also saves single field edits and builds a new
 * Conversation. It runs a command in two steps: PrepareCommand stores a CommandInput, and
 * ExecuteCommand fills that input with form answers and sends it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.Native.ViewModel
{
  public class PublicProfileViewModel : BaseDataListViewModel<PublicProfileData>
  {
    #region Declarations

    /// <summary>
    /// ACTION_* values go in the name field of KIND_ACTION rows to identify the action; KIND_*
    /// values go in ui_tag to mark the row kind.
    /// </summary>
    public const string ACTION_CONVERSATION = "conversation";
    public const string ACTION_SEARCH = "search";
    public const string ACTION_FORMS = "form";
    public const string KIND_HEADER = "header";
    public const string KIND_ACTION = "action";
    public const string KIND_COMMAND = "command";
    public const string KIND_ACCOUNT = "account";

    #endregion // Declarations

    #region -ctor-

    public PublicProfileViewModel(IDataListViewModelView<PublicProfileData> view, Guid faction_id, AccountSimple account) : base(view, "PublicProfileViewModel")
    {
      FactionID = faction_id;

      Account = account;

      // Try to pin down faction
      Faction = TalrolioApp.GetAvailableFaction(FactionID, false);
    }

    #endregion // -ctor-

    #region Properties

    public string Text_InvalidEmail
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.FormValidationError711, "You must provide a valid email"); }
    }

    public string Text_InvalidNumber
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.FormValidationError710, "You must provide a valid number"); }
    }

    public string Text_No
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.General_No708, "No"); }
    }

    public string Text_Yes
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.General_No707, "Yes"); }
    }

    public string Text_Title
    {
      // Read live from Account, so a name copied in by PrincipalUpdated appears on the next read.
      get { return Account.display_name; }
    }

    public string Text_Profile
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.GetStartConversation737, "Profile"); }
    }

    public string Text_RelatedAccounts
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.GetStartConversation738, "Related Accounts"); }
    }

    public string Text_Actions
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.GetStartConversation739, "Actions"); }
    }

    public string Text_StartConversation
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.GetStartConversation740, "Start Conversation"); }
    }

    public string Text_FindContent
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.GetStartConversation741, "Find Content"); }
    }

    public string Text_ViewFormResponses
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.General_GetStartConverstion742, "View Form Responses"); }
    }

    public Guid FactionID
    {
      get;
      set;
    }

    public FactionPublic Faction
    {
      get;
      set;
    }

    public AccountSimple Account
    {
      get;
      set;
    }

    public List<PublicProfileData> ProfileData
    {
      get;
      set;
    }

    /// <summary>
    /// Null until a refresh's command callback sets it. Once it is non-null, even if empty, later
    /// refreshes skip the fetch. GenerateActions adds no command rows while it is null.
    /// </summary>
    public List<Command> Commands
    {
      get;
      set;
    }

    /// <summary>
    /// Set by a successful PrepareCommand and completed by ExecuteCommand, so ExecuteCommand
    /// depends on that earlier call.
    /// </summary>
    public ExecuteCommandInput CommandInput
    {
      get;
      set;
    }

    /// <summary>
    /// The last profile response; GenerateConversation reads its member list for a seat, so a
    /// refresh must have completed first.
    /// </summary>
    public ListResult<PublicProfileData, PublicProfilePermissions> RawData
    {
      get;
      set;
    }

    public override int ScrollThresholdCount
    {
      get { return 0; }
    }

    public override int ScrollThresholdSize
    {
      get { return 0; }
    }

    #endregion // Properties

    #region Interfaces

    #region IDisposable

    #endregion // IDisposable

    #endregion // Interfaces

    #region Methods

    /// <summary>
    /// The action rows are bound synchronously before base.Start, so they show before any fetch. On
    /// a first Start, Commands is still null, so these rows hold at most search and form responses.
    /// </summary>
    public override void Start()
    {
      ExecuteMethod(nameof(Start), () =>
      {

        var data = GenerateActions();
        Data = data;
        DataViewModelView.BindData(false, data);
        base.Start();
      });
    }

    /// <summary>
    /// Saves one edited field without going through the ExecuteFunction wrappers the other methods
    /// use, so exceptions pass straight to the caller. A profile field is sent with the viewed
    /// account's id. A principal field is sent with the signed-in account's id, and the row's
    /// group_id serves as the principal id. A row with neither kind of field throws.
    /// </summary>
    public async Task<ActionResult> UpdateField(PublicProfileData profileData)
    {
      if (profileData.profile_field != null)
      {
        var fieldData = new ProfileFieldDataInput()
        {
          account_id = this.Account.account_id,
          data = new List<ProfileFieldData>() {
            new ProfileFieldData()
            {
              // A row that has no stored data id is sent with the default value of the id type.
              profile_field_data_id = profileData.profile_field_data_id.GetValueOrDefault(),
              profile_field_id = profileData.profile_field.profile_field_id,
              data_raw = profileData.data_raw,
              data_display = profileData.data_display,
              data_bool = profileData.data_bool,
              data_date = profileData.data_date,
              data_number = profileData.data_number
            } }
        };

        var result = await TalrolioApp.ProfileUpdateField(this.FactionID, fieldData);
        {

          return result;
        }
      }
      else if (profileData.principal_field != null)
      {
        var fieldData = new PrincipalFieldDataInput()
        {
          account_id = TalrolioApp.CurrentAccount.account_id,
          principal_id = profileData.group_id,
          data = new List<PrincipalFieldData>() {
            new PrincipalFieldData()
            {
              principal_field_data_id = profileData.principal_field_data_id.GetValueOrDefault(),
              principal_field_id = profileData.principal_field.principal_field_id,
              principal_id = profileData.group_id,
              data_raw = profileData.data_raw,
              data_display = profileData.data_display,
              data_bool = profileData.data_bool,
              data_date = profileData.data_date,
              data_number = profileData.data_number
            } }
        };

        var result = await TalrolioApp.PrincipalUpdateField(this.FactionID, fieldData);

        return result;
      }

      throw new Exception("Unable to save data. Please reload and try again");
    }

    #endregion // Methods

    #region Protected Methods

    /// <summary>
    /// Rows are collected in this order: search (unless the account is a seat), form responses
    /// (managers only), then one row per command. A header is then put in front. Example: a manager
    /// viewing a plain account with two commands gets header, search, forms, cmd1, cmd2, which is
    /// five rows. A non-manager viewing a seat before any commands are loaded gets an empty list
    /// with no header.
    /// </summary>
    protected List<PublicProfileData> GenerateActions()
    {
      return ExecuteFunction(nameof(GenerateActions), () =>
      {
        var items = new List<PublicProfileData>();

        var addActions = false;

        if (Account?.ui_tag == "seat")
        {
        }
        else
        {
          addActions = true;
          var search = new PublicProfileData()
          {
            ui_tag = KIND_ACTION,
            name = ACTION_SEARCH,
            data_display = this.Text_FindContent,
            data_raw = "\uF002"
          };
          items.Add(search);
        }

        // If the user can manage then also add form response
        if (TalrolioApp.IsManager(FactionID))
        {
          addActions = true;
          var forms = new PublicProfileData()
          {
            ui_tag = KIND_ACTION,
            name = ACTION_FORMS,
            data_display = this.Text_ViewFormResponses,
            data_raw = "\uF298"
          };
          items.Add(forms);
        }

        if (Commands != null && Commands.Count > 0)
        {
          addActions = true;
          foreach (var cmd in Commands)
          {
            var convo = new PublicProfileData()
            {
              ui_tag = KIND_COMMAND,
              name = cmd.command_id.ToString(),
              data_display = cmd.command_name,
              data_raw = cmd.icon_character
            };
            items.Add(convo);
          }
        }

        // Add a header to all these actions
        if (addActions)
        {
          // The header is inserted at index 0 only after all three checks, because only then is it
          // known whether any action was added.
          items.Insert(0, new PublicProfileData() { ui_tag = KIND_HEADER, name = Text_Actions });
        }

        return items;
      });
    }

    protected override Task PerformRefreshData(RequestToken requestToken, bool force)
    {
      return ExecuteMethodAsync(nameof(PerformRefreshData), async () =>
      {
        // Get the list of available commands if we talrolio't already 
        // searched for this
        if (Commands == null)
        {
          // The filter depends on ui_tag: a seat (a principal) keeps single-target principal
          // commands, and anything else keeps single-target account commands.
          FetchedRequestDelegate<ListResult<Command>> onFetched = (RequestToken token, Boolean isFreshData, ListResult<Command> foundData) =>
          {
            // If this is a "seat" then only look for seat commands
            if (Account?.ui_tag == "seat")
            {
              Commands = foundData.items.Where(x => x.command_target == CommandTarget.Principal && x.command_allow_single_target).ToList();
            }
            else
            {
              Commands = foundData.items.Where(x => x.command_target == CommandTarget.Account && x.command_allow_single_target).ToList();
            }
          };

          // Commands is set inside the callback, not from a return value; if the callback never
          // runs, Commands stays null and the next refresh asks again.
          await TalrolioApp.CommandsGetAvailable(RequestToken.Empty, FactionID, false, onFetched);
        }

        // Get the actual public profile
        ListResult<PublicProfileData,PublicProfilePermissions> data;

        // A seat's account_id is used as the principal id for the principal endpoint, and a plain
        // account uses the account endpoint with the same id field.
        if (Account?.ui_tag == "seat")
        {
          data = await TalrolioApp.PublicPrincipalProfileGetPublicData(this.FactionID, this.Account.account_id);
        }
        else
        {
          data = await TalrolioApp.PublicProfileGetPublicData(this.FactionID, this.Account.account_id);
        }

        // Remember the profile
        this.RawData = data;

        // Generate ouradjusted data
        var adjustedData = new ListResult<PublicProfileData>();
        // GenerateActions runs again here so that the command rows fetched above are included; its
        // list becomes the start of the refreshed items.
        adjustedData.items = GenerateActions();
        adjustedData.stepping = data.stepping;


        var canEdit = false;
        // Editing is allowed only when the signed-in account is among the profile's members; a
        // null or empty member list leaves canEdit false.
        if (data.meta.members != null && data.meta.members.Count > 0)
        {
          canEdit = data.meta.members.Any(x => x.account_id == TalrolioApp.CurrentAccount.account_id);
        }

        // Add our conversation
        if (Account?.ui_tag == "seat")
        {
          // For a seat, the conversation row depends only on meta.conversation. For a plain
          // account, it is also hidden when the viewed account is the signed-in one.
          if (data.meta.conversation)
          {
            adjustedData.items.Add(new PublicProfileData()
            {
              ui_tag = KIND_ACTION,
              name = ACTION_CONVERSATION,
              data_display = this.Text_StartConversation,
              data_raw = "\uF0E6"
            });
          }

          // Add the member grour header
          if (data.meta.members != null && data.meta.members.Count > 0)
          {
            adjustedData.items.Add(new PublicProfileData() { ui_tag = KIND_HEADER, name = Text_RelatedAccounts });
            foreach (var member in data.meta.members)
            {
              adjustedData.items.Add(new PublicProfileData() { ui_tag = KIND_ACCOUNT, account = member });
            }
          }
        }
        else
        {
          if (data.meta.conversation && this.Account.account_id != TalrolioApp.CurrentAccount.account_id )
          {
            adjustedData.items.Add(new PublicProfileData()
            {
              ui_tag = KIND_ACTION,
              name = ACTION_CONVERSATION,
              data_display = this.Text_StartConversation,
              data_raw = "\uF0E6"
            });
          }

          // Add the member grour header
          if (data.meta.members != null && data.meta.members.Count > 0)
          {
            adjustedData.items.Add(new PublicProfileData() { ui_tag = KIND_HEADER, name = Text_RelatedAccounts });
            foreach (var member in data.meta.members)
            {
              // Members listed under a plain account are tagged as seats. A PublicProfileViewModel
              // built from one of these rows therefore takes the seat branches. Members listed
              // under a seat keep their tags.
              member.ui_text = "principal_as_delegate";

              member.ui_tag = "seat";
              adjustedData.items.Add(new PublicProfileData() { ui_tag = KIND_ACCOUNT, account = member });
            }
          }
        }

        if (canEdit)
        {
          foreach (var pd in data.items)
          {
            // Every field is first marked editable, and fields whose profile or principal
            // definition is staff_only are then set back to false. Without canEdit, no can_edit
            // tag is set at all.
            pd.TagSet("can_edit", true);

            if (pd.principal_field != null && pd.principal_field.staff_only == true)
            {
              pd.TagSet("can_edit", false);
            }

            if (pd.profile_field != null && pd.profile_field.staff_only == true)
            {
              pd.TagSet("can_edit", false);
            }
          }
        }

        // Add the entire faction set
        var factionData = data.items.Where(x => x.group_id == FactionID).ToList();
        if (factionData.Count > 0)
        {
          adjustedData.items.Add(new PublicProfileData() { ui_tag = KIND_HEADER, name = Text_Profile } );
          adjustedData.items.AddRange(factionData);
        }

        // Group all the rest
        var groupedItems = data.items.Where(x => x.group_id != FactionID).GroupBy(s => s.group_id);
        foreach (var item in groupedItems )
        {
          adjustedData.items.Add(new PublicProfileData() { ui_tag = KIND_HEADER, name = item.FirstOrDefault().group_name });
          adjustedData.items.AddRange(item);

        }
        OnDataRetrieved(requestToken, adjustedData);
      });
    }

    protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
    {
      return ExecuteFunction(nameof(PerformRefreshData), () =>
      {
        return Task.FromResult(false);

      });
    }

    #endregion // Protected Methods

    #region Events

    #endregion // Events

    #region Conversation

    /// <summary>
    /// For a seat, the signed-in account is named in account_names but left out of account_list,
    /// and every member in RawData becomes a recipient. For a plain account, the viewed account is
    /// the only recipient and both names are listed. The seat branch needs RawData from a completed
    /// refresh.
    /// </summary>
    public Conversation GenerateConversation()
    {
      return base.ExecuteFunction("FunctionName", () =>
      {
        var convo = new Conversation()
        {
          conversation_id = Guid.Empty,
          is_new_conversation = true,
          faction_id = this.FactionID,
          creator_account_id = TalrolioApp.CurrentAccount.account_id,
          is_public = false,
          locked = false,
          term_ids = String.Empty,
          account_list = new List<Guid>(),
          account_names = new List<IDPair>(),
        };

        // If this is a seat this is a conversation FROM the principal.. so the seat 
        // must initiate the conversation
        if (Account?.ui_tag == "seat")
        {
          convo.account_names.Add(new IDPair() { id = TalrolioApp.CurrentAccount.account_id.ToString(), name = TalrolioApp.CurrentAccount.display_name });

          foreach (var acct in RawData.meta.members)
          {
            convo.account_list.Add(acct.account_id);
            convo.account_names.Add(new IDPair() { id = acct.account_id.ToString(), name = acct.display_name, avatar = acct.avatar });
          }
        }
        else
        {
          convo.account_list.Add(this.Account.account_id);
          convo.account_names.Add(new IDPair() { id = TalrolioApp.CurrentAccount.account_id.ToString(), name = TalrolioApp.CurrentAccount.display_name });
          convo.account_names.Add(new IDPair() { id = this.Account.account_id.ToString(), name = this.Account.display_name, avatar = Account.avatar });
        }

        return convo;
      });
    }

    #endregion // Conversation

    /// <summary>
    /// The name and avatar are copied only when the principal is the one being viewed, because a
    /// seat's account_id holds its principal id. A null principal or any other principal is
    /// ignored.
    /// </summary>
    public void PrincipalUpdated(Principal principal)
    {
      ExecuteMethod(nameof(PrincipalUpdated), () =>
      {
        if (principal != null && principal.principal_id == this.Account.account_id)
        {
          this.Account.display_name = principal.display_name;
          this.Account.avatar = principal.avatar;
        }
      });
    }

    /// <summary>
    /// On success, PrepareCommand stores a CommandInput aimed only at the viewed account and
    /// returns the command's form for the user to fill in. On failure, any earlier CommandInput is
    /// left as it was.
    /// </summary>
    public Task<ItemResult<Form>> PrepareCommand(Guid command_id)
    {
      return ExecuteFunctionAsync(nameof(PrepareCommand), async () =>
      {
        var data = await TalrolioApp.CommandPrepare(this.FactionID, command_id);

        // Remember our command
        if (data.IsSuccess())
        {
          CommandInput = new ExecuteCommandInput()
          {
            command_id = command_id,
            target_identifiers = new[] { Account.account_id },
          };
        }

        return data;

      });
    }

    public Task<ActionResult> ExecuteCommand(FormResponse response)
    {
      return ExecuteFunction(nameof(ExecuteCommand), () =>
      {
        // The answers are taken from the completed form response; this overwrites any answers from
        // an earlier execution of the same prepared input.
        this.CommandInput.answers = response.response_data.ToArray();

        return TalrolioApp.CommandExecute(this.FactionID, this.CommandInput);
      });
    }
  }
}
