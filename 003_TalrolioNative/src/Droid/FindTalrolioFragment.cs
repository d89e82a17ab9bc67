/*
 * Lets a new member find a group by a typed search or by an app code carried in the route string,
 * lists the matches, and joins the group on the row they tap. OnViewCreated builds the view model
 * from the route and starts it, wires the button to DoSearch and the list to Join, and runs
 * ProcessAppCode when the route is not empty. Both lookups replace the shared _found list and then
 * rebuild the adapter from it on the UI thread, so a list position indexes _found. A successful
 * join records the group as the recent one in app preferences and then opens the dashboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    public class FindTalrolioFragment : BaseRoutedFragment<string>, IRegisterView
    {
        public FindTalrolioFragment() : base(nameof(FindTalrolioFragment)) { }

        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected EditText txtSearch => GetControl<EditText>(Resource.Id.txtSearch);
        protected Button btnPrimary => GetControl<Button>(Resource.Id.btnPrimary);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        public RegisterViewModel ViewModel { get; set; }
        /// <summary>
        /// Backs the list rows: row i shows FactionName of _found[i], so this list and the adapter
        /// must always be replaced together.
        /// </summary>
        List<FactionSimple> _found = new List<FactionSimple>();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () => inflater.Inflate(Resource.Layout.fragment_find_talrolio, null));
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);
                ViewModel = new RegisterViewModel(this, RouteData);
                ViewModel.GenerateEmptyFactionSearchResult = true;
                lblTitle.Text = ViewModel.Text_FindTalrolioTitle;
                txtSearch.Hint = ViewModel.Text_TalrolioWatermark;
                btnPrimary.Text = ViewModel.Text_JoinButtonText;
                btnPrimary.Click += (sender, e) => DoSearch();
                // Rows whose faction_id is Guid.Empty are listed but cannot be joined, and tapping
                // them does nothing.
                lvData.ItemClick += (sender, e) => { if (_found[e.Position].faction_id != Guid.Empty) Join(_found[e.Position]); };
                ViewModel.Start();
                // A non-empty route string is treated as an app code and looked up only after the
                // view model has started.
                if (!string.IsNullOrEmpty(RouteData))
                {
                    ProcessAppCode(RouteData);
                }
            });
        }

        void DoSearch()
        {
            ExecuteMethodAsync(nameof(DoSearch), async () =>
            {
                // A null result becomes an empty list, so the Select below and later taps never
                // see null. The trimmed text is null when the box holds no text.
                _found = await ViewModel.FindFaction(txtSearch.Text?.Trim()) ?? new List<FactionSimple>();
                // The await may resume off the UI thread, so the adapter is set through
                // RunOnUiThread.
                Activity.RunOnUiThread(() => lvData.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1, _found.Select(ViewModel.FactionName).ToList()));
            });
        }

        void Join(FactionSimple faction)
        {
            ExecuteMethodAsync(nameof(Join), async () =>
            {
                HUD.Show(Activity, ViewModel.Text_General_Loading);
                // The group's id, as given by FactionID, is redeemed as an access code with the
                // source tagged as android.
                var result = await ViewModel.DoRedeemAccessCode(new FactionRegisterInput { code = ViewModel.FactionID(faction), source = "android" });
                HUD.Dismiss();
                if (result.IsSuccess())
                {
                    // As a code redeemed at onboarding: the dashboard opens on the group joined.
                    TalrolioApp.ApplyAppPreferences(pref =>
                    {
                        // The callback returns true only when it changed the stored group, and
                        // false when the group is already the recent one.
                        if (pref.RecentFactionID != faction.faction_id)
                        {
                            pref.RecentFactionID = faction.faction_id;
                            return true;
                        }
                        return false;
                    });
                    // The dashboard opens only after the preference has been applied.
                    Activity.RunOnUiThread(() => Activity.StartActivity<DashboardActivity>(true));
                }
                else
                {
                    // The error is built from the result, with the generic submit text passed as
                    // its default, and stays for 2000 ms.
                    HUD.ShowErrorWithStatus(Activity, result.GetMessage(ViewModel.Text_General_UnableToSubmit), 2000);
                }
            });
        }

        /// <summary>An app code names one group: it is looked up and offered as the only result.</summary>
        public bool ProcessAppCode(string code)
        {
            ExecuteMethodAsync(nameof(ProcessAppCode), async () =>
            {
                var faction = await ViewModel.GetFactionByCode(code);
                // A lookup that finds nothing still yields one row, built by EmptyFaction from the
                // code, so the list is not left blank.
                _found = new List<FactionSimple> { faction ?? ViewModel.EmptyFaction(code) };
                Activity.RunOnUiThread(() => lvData.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1, _found.Select(ViewModel.FactionName).ToList()));
            });
            // Returns true at once, before the lookup finishes. The result reaches the member only
            // through the list.
            return true;
        }
    }
}
