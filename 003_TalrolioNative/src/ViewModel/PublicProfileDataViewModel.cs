/*
 * Shows and saves a list of profile fields that the caller already holds. A refresh copies the
 * Fields list into a one-page result, and paging is off because both thresholds are zero and
 * more-data requests return false. SubmitProfile sends every entry back in one request. It uses
 * ProfileUpdateField or PrincipalUpdateField, and the first entry decides which. Both calls target
 * the faction and account passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.Native.ViewModel
{
  public class PublicProfileDataViewModel : BaseDataListViewModel<PublicProfileData>
  {
    #region -ctor-

    public PublicProfileDataViewModel(IDataListViewModelView<PublicProfileData> view, Guid faction, AccountSimple account, List<PublicProfileData> fields) : base(view, "PublicProfileDataViewModel")
    {
      this.Fields = fields;
      this.Account = account;
      this.Faction = faction;
    }

    #endregion // -ctor-

    public string Text_Title
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.GetStartConversation744, "Edit Profile"); }
    }

    public string Text_Submitted
    {
      get { return TalrolioApp.GetLocalizedText(I18NToken.ProfileData743, "Profile Successfully Submitted"); }
    }

    #region Properties

    public List<PublicProfileData> Fields
    {
      get;
      set;
    }

    public AccountSimple Account
    {
      get;
      set;
    }

    public Guid Faction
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

    /// <summary>
    /// The first entry decides the kind of the whole batch, so Fields must hold at least one entry,
    /// and every entry must match it. In the profile branch each entry needs profile_field set, and
    /// in the principal branch each needs principal_field set. If the first entry has neither, the
    /// method throws and sends nothing.
    /// </summary>
    public Task<ActionResult> SubmitProfile()
    {
      return ExecuteFunctionAsync(nameof(SubmitProfile), async () =>
      {
        // We are trying to save profile data
        if (Fields[0].profile_field != null)
        {
          var fieldData = new ProfileFieldDataInput()
          {
            account_id = this.Account.account_id,
            data = new List<ProfileFieldData>()
          };

          foreach (var profileData in Fields)
          {
            fieldData.data.Add(new ProfileFieldData()
            {
              profile_field_data_id = profileData.profile_field_data_id.GetValueOrDefault(),
              profile_field_id = profileData.profile_field.profile_field_id,
              data_raw = profileData.data_raw,
              data_display = profileData.data_display,
              data_bool = profileData.data_bool,
              data_date = profileData.data_date,
              data_number = profileData.data_number
            });
          }

          var result = await TalrolioApp.ProfileUpdateField(this.Faction, fieldData);
          {

            return result;
          }
        }
        else if (Fields[0].principal_field != null)
        {

          // The request's principal_id comes from the first entry's group_id, while each item
          // below also carries its own group_id.
          var fieldData = new PrincipalFieldDataInput()
          {
            account_id = this.Account.account_id,
            principal_id = Fields[0].group_id,
            data = new List<PrincipalFieldData>()
          };

          foreach (var profileData in Fields)
          {
            fieldData.data.Add(new PrincipalFieldData()
            {
              principal_field_data_id = profileData.principal_field_data_id.GetValueOrDefault(),
              principal_field_id = profileData.principal_field.principal_field_id,
              principal_id = profileData.group_id,
              data_raw = profileData.data_raw,
              data_display = profileData.data_display,
              data_bool = profileData.data_bool,
              data_date = profileData.data_date,
              data_number = profileData.data_number
            });
          }

          var result = await TalrolioApp.PrincipalUpdateField(this.Faction, fieldData);

          return result;
        }

        throw new Exception("Unable to save data. Please reload and try again");
      });
    }

    protected override Task PerformRefreshData(RequestToken requestToken, bool force)
    {
      return ExecuteFunction(nameof(PerformRefreshData), () =>
      {
        var rdata = new ListResult<PublicProfileData>();
        // A new list is built from Fields, so the base list does not hold the same list instance
        // the submit step reads.
        rdata.items = new List<PublicProfileData>(this.Fields);

        OnDataRetrieved(requestToken, rdata);
        return Task.FromResult(true);
      });
    }

    /// <summary>
    /// Returns false inside the wrapper, so no second page is ever loaded.
    /// </summary>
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
  }
}
