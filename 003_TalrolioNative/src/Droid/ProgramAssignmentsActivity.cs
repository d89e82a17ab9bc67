/*
 * Shows one program's assignments for a faction in a list with sticky date headers, and offers a
 * button to accept the program. OnCreate reads the route (faction and program), creates the view
 * model with this activity as its view, inflates the layout, wires the buttons and
 * pull-to-refresh, starts the view model and then sets up the action button. BindData and
 * OnDataRefreshing update the list and spinner on the main thread. Each row's ui_token picks its
 * cell class. Accepting shows a progress HUD, awaits the view model, and on success shows an alert
 * whose OK sets a result and closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;

using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Suzy.SDK;
using Talrolio.SDK;
using Talrolio.SDK.Models;


using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;

using Android.Views;

using Talrolio.Native.Droid.Core.Controls;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    [Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProgramAssignmentsActivity : BaseActivity, IDataListViewModelView<Assignment>
    {
        #region ProgramAssignmentsActivityProperties
        /// <summary>
        /// Each control property looks its view up through GetControl on every access, so none of
        /// them can be used until SetContentView has run in OnCreate.
        /// </summary>
        protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }
        protected TextView btnClose { get { return GetControl<TextView>(Resource.Id.btnClose); } }
        protected TextView btnAction { get { return GetControl<TextView>(Resource.Id.btnAction); } }
        protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
        protected StickyListView lvData { get { return GetControl<StickyListView>(Resource.Id.lvData); } }

		#endregion
		public ProgramAssignmentsActivity() : base("ProgramAssignmentsActivity")
		{
		}

		/// <summary>
		/// OnCreate reads this object back with GetRoute&lt;RouteInfo&gt; and passes both Faction
		/// and Program straight to the view model, so a caller should set both.
		/// </summary>
		public static RouteInfo CreateRoute(FactionPublic faction, Program program)
		{
			return new RouteInfo { Faction = faction, Program = program };
		}

		public class RouteInfo
		{
			public FactionPublic Faction { get; set; }
			public Program Program { get; set; }
		}
        public RouteInfo Route { get; set; }

		#region IDataListViewModelView
		public ProgramAssignmentsViewModel ViewModel { get; set; }
        public CoreArrayHeaderAdapter<Assignment> ListAdapter { get; set; }
		#endregion

		protected override void OnCreate(Bundle savedInstanceState)
		{
            ExecuteMethod(() =>
			{
				base.OnCreate(savedInstanceState);

				Route = this.GetRoute<RouteInfo>();
				// The view model is built before the layout exists, and this activity is passed in
				// as its view; lblHeader then takes ViewModel.Text_Title.
				ViewModel = new ProgramAssignmentsViewModel(this, Route.Faction, Route.Program, true);

				SetContentView(Resource.Layout.program_assignments);

				btnClose.Click += btnClose_Click;
				btnAction.Click += btnAction_Click;

				lblHeader.Text = ViewModel.Text_Title;

				srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                // Start runs before BindProgram, which reads ViewModel.Faction and
                // ViewModel.Program to label the action button and decide whether to show it.
                ViewModel.Start();

                BindProgram();
			});
		}

        public override void OnBackPressed()
        {
            base.OnBackPressed();

            this.OverridePendingTransitionDefault();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            ExecuteMethod(() =>
            {
                base.OnActivityResult(requestCode, resultCode, data);

                if (resultCode == Result.Canceled)
                {
                }
            });
        }

        public void BindProgram()
        {
            ExecuteMethod(() =>
            {
                // The second argument is fallback text used in the format call below. For example,
                // if naming.program is "Course", the button reads "START COURSE".
                String text_start_program = Container.TalrolioApp.GetLocalizedText(I18NToken.ProgramStart, "Start {0}");

                btnAction.Text = String.Format(text_start_program, ViewModel.Faction.naming.program).ToUpper();

                // The button is shown only while the program has no response yet and either has no
                // expiry or expires later than now. With no response and an expiry of tomorrow it
                // shows; with an expiry of yesterday, or with any response, it is hidden.
                if (ViewModel.Program.program_response == null && (ViewModel.Program.expire_utc == null || ViewModel.Program.expire_utc > DateTime.UtcNow))
                {
                    this.btnAction.SetGone(false);
                }
                else
                {
                    this.btnAction.SetGone(true);
                }
            });
        }

        /// <summary>
        /// Both arguments are ignored; rows always come from ViewModel.UIData. The first call
        /// creates the adapter and attaches it to the list, and later calls swap in the data and
        /// notify the adapter.
        /// </summary>
        public void BindData(Boolean live_data, List<Assignment> data)
        {
            ExecuteMethodOnMainThread(() =>
            {
                if (ListAdapter == null)
                {
                    // The adapter receives the row cell factory and type lookup, plus the header
                    // factory, header type and header identifier callbacks defined below.
                    ListAdapter = new CoreArrayHeaderAdapter<Assignment>(this, this, ViewModel.UIData, CellCreate, CellGetType, HeaderCellCreate, HeaderCellGetType, HeaderCellGetIdentifier);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.UIData);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
		}

		public void AddData(List<Assignment> data)
		{
		}
		#region IDataListViewModelView

		public void OnDataRefreshing(Boolean refreshing)
		{
			ExecuteMethodOnMainThread(() =>
			{
				srlRefresh.Refreshing = refreshing;
			});
		}

		public void OnDataGettingMore(Boolean gettingMore)
		{
        }
        #endregion

        #region Clells

        /// <summary>
        /// CellCreate and CellGetType must map each ui_token to the same class. Any other token,
        /// including null, falls through to CellProgramAssignment in both.
        /// </summary>
        private CoreCell<Assignment> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<Assignment>>(() =>
            {
                var row = ViewModel.UIData[position];
                if (row.ui_token == "text")
                {
                    return new CellProgramAssignmentText();
                }
                else if (row.ui_token == "header")
                {
                    return new CellProgramAssignmentHeaderFooter();
                }
                else if (row.ui_token == "divider")
                {
                    return new CellProgramAssignmentDivider();
                }
                return new CellProgramAssignment();
            }); 
        }

        private Type CellGetType(int position)
        {
            return ExecuteFunction(() =>
            {
                var row = ViewModel.UIData[position];
                if (row.ui_token == "text")
                {
                    return typeof(CellProgramAssignmentText);
                }
                else if (row.ui_token == "header")
                {
                    return typeof(CellProgramAssignmentHeaderFooter);
                }
                else if (row.ui_token == "divider")
                {
                    return typeof(CellProgramAssignmentDivider);
                }
                return typeof(CellProgramAssignment);
            });
        }

        public virtual Type HeaderCellGetType(int position)
        {
            return ExecuteFunction(() =>
            {
                return typeof(CellProgramAssignmentDate);
            });
        }

        public virtual CoreCell<Assignment> HeaderCellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(() =>
            {
                var cell = new CellProgramAssignmentDate();
                return cell;
            });
        }

        /// <summary>
        /// The header id is the row's ui_header.item_id. Every header is drawn as a
        /// CellProgramAssignmentDate by HeaderCellCreate.
        /// </summary>
        public virtual long HeaderCellGetIdentifier(int position)
        {
            return ExecuteFunction(() =>
            {
                Assignment row = ViewModel.UIData[position];
                return row.ui_header.item_id;
            });
        }
        #endregion
        #region Methods

        public void DoAcceptProgram()
        {
            this.ExecuteMethodAsync(async () =>
            {
                try
                {
                    HUD.Show(this, ViewModel.Text_General_Sending);

                    // The HUD is dismissed explicitly only on success. On failure or an exception,
                    // it is replaced by an error status with a 1500 duration argument.
                    var data = await ViewModel.DoAcceptProgram();
                    if (data.IsSuccess())
                    {
                        HUD.Dismiss();

                        new AlertDialog.Builder(this).SetTitle(ViewModel.Text_AcceptedTitle)
                                               .SetMessage(ViewModel.Text_AcceptedMessage)
                                               .SetPositiveButton(ViewModel.Text_General_OK, (sender, args) =>
                                               {
                                                   ((Activity)this).SetResultShouldFinish();
                                                   // The result is set before finishing so that the
                                                   // activity that opened this screen receives it.
                                                   this.FinishWithAnimation();
                                               })
                                               .Create().Show();
                    }
                    else
                    {

                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions are logged under this method's name and end in the same error HUD
                    // as an unsuccessful response.
                    LogError(ex, "DoAcceptProgram");
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }
        #endregion
        #region Events
        private void btnClose_Click(object sender, EventArgs e)
		{
			ExecuteMethod(() =>
			{
				this.FinishWithAnimation();
			});
		}

		private void btnAction_Click(object sender, EventArgs e)
		{
            // This handler has no ExecuteMethod wrapper because DoAcceptProgram wraps its own work
            // in ExecuteMethodAsync.
            DoAcceptProgram();
		}

		private void RefreshLayout_RefreshRequested()
		{
			ExecuteMethodOnMainThread(() =>
			{
				// The spinner is not cleared here; OnDataRefreshing sets srlRefresh.Refreshing
				// whenever it is called.
				ViewModel.DoRefreshData(true, false);
			});
        }
        #endregion
    }
}
