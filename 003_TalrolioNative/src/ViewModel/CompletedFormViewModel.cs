/*
 * Shows the sections of a Form the caller already holds as a single-page list, without calling any
 * service. A refresh keeps only the sections that carry a question and passes them to the base
 * list through OnDataRetrieved. Paging is off: more-data requests return false and both scroll
 * thresholds are zero.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.ViewModel
{
  public class CompletedFormViewModel : BaseDataListViewModel<FormSection>
  {
    #region -ctor-

    public CompletedFormViewModel(IDataListViewModelView<FormSection> view, Guid faction_id, Form form) : base(view, "CompletedFormViewModel")
    {
      Faction = faction_id;
      Form = form;
    }

    #endregion // -ctor-

    public string Text_Title
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.GetStartConversation745, "Form"); }
    }
    #region Properties

    public Guid Faction
    {
      get;
      set;
    }

    public Form Form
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

    #endregion // Methods

    #region Protected Methods

    protected override Task PerformRefreshData(RequestToken requestToken, bool force)
    {
      return ExecuteFunction(nameof(PerformRefreshData), () =>
      {

        var form = new ListResult<FormSection>();
        // Sections whose question is null are dropped, so a form with three sections, one of them
        // without a question, gives two rows; Form and its sections list must be non-null when a
        // refresh runs.
        form.items = Form.sections.Where(x => x.question != null).ToList();
        form.success = true;

        OnDataRetrieved(requestToken, form);
        return Task.FromResult(true);
      });
    }

    /// <summary>
    /// Returns false without doing any work, so the list never grows past what the refresh
    /// produced.
    /// </summary>
    protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
    {
      return Task.FromResult(false);
    }


    #endregion // Protected Methods

    #region Events

    #endregion // Events
  }
}
