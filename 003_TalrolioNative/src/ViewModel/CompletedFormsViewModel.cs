/*
 * Lists the completed forms for one account in a faction, one page at a time, taking page size and
 * scroll thresholds from the app configuration. A refresh fetches the first page from offset 0,
 * and later pages arrive through PerformGetMoreData with the skip the base list supplies. Each
 * returned form gets ui_token set to KIND_FORM so the view can choose its row layout. An empty
 * first page is replaced by a single KIND_TEXT row that carries the no-results text.
 */
using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.ViewModel
{
  public class CompletedFormsViewModel : BaseDataListViewModel<Form>
  {
    #region Declarations

    /// <summary>
    /// Row kinds written into Form.ui_token; the view reads them to tell real forms apart from the
    /// placeholder text row.
    /// </summary>
    public const string KIND_HEADER = "header";
    public const string KIND_TEXT = "text";
    public const string KIND_FORM = "form";

    #endregion // Declarations

    #region -ctor-

    public CompletedFormsViewModel(IDataListViewModelView<Form> view, Guid faction_id, AccountSimple account) : base(view, "CompletedFormsViewModel")
    {
      Faction = faction_id;
      Account = account;
    }

    #endregion // -ctor-

    public string Text_Title
    {
      get { return Account.display_name; }
    }

    #region Properties

    public Guid Faction
    {
      get;
      set;
    }

    public AccountSimple Account
    {
      get;
      set;
    }

    public override int ScrollThresholdCount
    {
      get { return TalrolioApp.AppConfig.FormsCompleted.ScrollThresholdCount; }
    }

    public override int ScrollThresholdSize
    {
      get { return TalrolioApp.AppConfig.FormsCompleted.ScrollThresholdSize; }
    }

    public Int32 PageSize
    {
      get { return TalrolioApp.AppConfig.FormsCompleted.PageSize; }
    }

    #endregion // Properties

    #region Interfaces

    #region IDisposable

    #endregion // IDisposable

    #endregion // Interfaces

    #region Methods

    #endregion // Methods

    #region Protected Methods

    protected override Task PerformRefreshData(RequestToken requestToken, bool force)
    {
      return ExecuteMethodAsync(nameof(PerformRefreshData), async () =>
      {
        var data = await TalrolioApp.FormsCompletedGetForAccount(this.Faction, this.Account.account_id, 0, PageSize);
        // Only the first page can be empty in a way that shows the placeholder, so a list with no
        // completed forms still has one visible row.
        if (data.items.Count == 0)
        {
          // The stepping is rewritten so the placeholder alone counts as the whole list: total 1,
          // more false and skip 1 report a single item and no further pages.
          data.stepping = new SteppingInfo()
          {
            total = 1,
            more = false,
            skip = 1,
            current = 0
          };
          // The placeholder is a Form object only so that it fits the list's item type; its title
          // holds the localized no-results text.
          data.items.Add(new Form()
          {
            ui_token = KIND_TEXT,
            title = Text_General_NoResultsFound
          });
        }
        else
        {
          foreach (var form in data.items)
          {
            form.ui_token = KIND_FORM;
          }
        }
        OnDataRetrieved(requestToken, data);
      });
    }

    protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
    {
      return ExecuteMethodAsync(nameof(PerformRefreshData), async () =>
      {
        // The skip comes from the base list and PageSize stays fixed, so the second page asks for
        // items from the current count up to the next PageSize.
        var data = await TalrolioApp.FormsCompletedGetForAccount(this.Faction, this.Account.account_id, skip, PageSize);

        // Later pages never get a placeholder; an empty page is passed on unchanged.
        foreach (var form in data.items)
        {
          form.ui_token = KIND_FORM;
        }

        OnMoreDataRetrieved(requestToken, data);
      });
    }

    #endregion // Protected Methods

    #region Events

    #endregion // Events
  }
}
