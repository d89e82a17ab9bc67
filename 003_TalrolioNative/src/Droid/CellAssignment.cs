/*
 * Renders one assignment row of a program list and passes its buttons and labels on to an
 * IProgramHost. BindData wires the click handlers once, stores the item, owner and host, styles
 * the row by completion state and fills the nested steps list. The click handlers read the stored
 * Data and Host, so they act on whichever item was bound last; RebindData repeats that bind.
 * Skipping, completing, reverting, moving the date and calendar download are handed to the host,
 * while the two navigation methods fetch the program before opening another activity.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.Text;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellAssignment : CoreCell<ProgramItem>
	{
		#region Fields

		/// <summary>
		/// Set by the first EnsureInitialized call, so a recycled cell that is bound many times
		/// subscribes its click handlers only once rather than once per bind.
		/// </summary>
		bool _initialized;

		/// <summary>
		/// Created on the first bind and kept for the cell's lifetime; later binds swap its steps
		/// instead of building a new adapter.
		/// </summary>
		CoreArrayAdapter<Step,CellStep> _adapter;

		#endregion

		#region Constructors

		public CellAssignment() : base("CellAssignment")
		{
		}

		#endregion

		#region Properties

		public override int ResourceID { get { return Resource.Layout.CellAssignment; } }

		protected Button btnSkip { get { return GetControl<Button>(Resource.Id.btnSkip); } }
		protected Button btnComplete { get { return GetControl<Button>(Resource.Id.btnComplete); } }

		protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
		protected TextView lblDescription { get { return GetControl<TextView>(Resource.Id.lblDescription); } }
		protected TextView icnDescription { get { return GetControl<TextView>(Resource.Id.icnDescription); } }
		protected TextView lblDue { get { return GetControl<TextView>(Resource.Id.lblDue); } }
		protected TextView lblStamp { get { return GetControl<TextView>(Resource.Id.lblStamp); } }
		protected TextView lblDownload { get { return GetControl<TextView>(Resource.Id.lblDownload); } }
		protected TextView lblChangeDate { get { return GetControl<TextView>(Resource.Id.lblChangeDate); } }
		protected TextView lblComment { get { return GetControl<TextView>(Resource.Id.lblComment); } }
		protected TextView lblComments { get { return GetControl<TextView>(Resource.Id.lblComments); } }
		ListView tblSteps { get { return GetControl<ListView>(Resource.Id.tblSteps); } }
		LinearLayout vwContainer { get { return GetControl<LinearLayout>(Resource.Id.vwContainer); } }
		protected TextView lblInstructions { get { return GetControl<TextView>(Resource.Id.lblInstructions); } }
		protected TextView txtInstructions { get { return GetControl<TextView>(Resource.Id.txtInstructions); } }

		/// <summary>
		/// Taken from the owner on each bind; every action and localized label in this cell goes
		/// through it.
		/// </summary>
		public IProgramHost Host { get; set; }
		public object Owner { get; set; }

		#endregion

		#region Methods

		void EnsureInitialized()
		{
			ExecuteMethod (nameof (EnsureInitialized), delegate {

				if(_initialized) { return; }
				_initialized = true;

				btnSkip.Click += btnSkip_Click;
				btnComplete.Click += btnComplete_Click;

				lblComment.Click += lblComment_Click;
				lblComments.Click += lblComment_Click;
				lblChangeDate.Click += lblChangeDate_Click;
				lblDownload.Click += lblDownload_Click;
				lblDescription.Click += lblDescription_Click;
				icnDescription.Click += lblDescription_Click;
			});
		}

		/// <summary>
		/// Repeats BindData with the owner and item kept from the last bind, so the colors and
		/// buttons follow a changed completion state.
		/// </summary>
		public void RebindData()
		{
			ExecuteMethodOnMainThread (nameof (RebindData), delegate {
				BindData(Owner, Context, Data);
			});
		}

		public override void BindData (object owner, Context context, ProgramItem data)
		{
			ExecuteMethod (nameof (BindData), delegate {

				EnsureInitialized();
				Data = data;
				Owner = owner;
				Host = owner as IProgramHost;

				string szText = data.assignment.procedure_name;

				// An assignment with no response yet is pending and styled as such, so a recycled
				// cell never keeps the state of the row it showed before.
				switch(data.assignment.assignment_response?.completion ?? CompletionType.Pending) {

				// Completed and Skipped share one layout: skip is removed and the complete button
				// turns inactive and relabelled, because btnComplete_Click sends both states to
				// DoRevert. A completed row for procedure "Stretch" reads "Stretch - [" plus the
				// completed text plus "]".
				case CompletionType.Completed:
					szText += String.Format(" - [{0}]", Host.ViewModel.Text_AssignmentCompleted);
					vwContainer.SetBackgroundColor(CoreAssumptions.COLOR_HeaderGreen.ConvertHexToColor());
					btnSkip.SetGone(true);
					btnComplete.SetBackgroundColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
					btnComplete.Text = Host.ViewModel.Text_Revert;
					break;

				case CompletionType.Skipped:
					szText += String.Format(" - [{0}]", Host.ViewModel.Text_AssignmentSkipped);
					vwContainer.SetBackgroundColor(CoreAssumptions.COLOR_HeaderOrange.ConvertHexToColor());
					btnSkip.SetGone(true);
					btnComplete.SetBackgroundColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
					btnComplete.Text = Host.ViewModel.Text_PutBack;
					break;

				// Pending undoes what the other cases change, which a recycled cell needs after it
				// has shown a completed or skipped row.
				case CompletionType.Pending:
					vwContainer.SetBackgroundColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
					btnSkip.SetGone(false);
					btnComplete.SetBackgroundColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
					btnComplete.Text = Host.ViewModel.Text_Complete;
					break;

				}
					
				lblText.Text = szText;
				lblDescription.Text = data.assignment.program_title;
				lblDue.Text = data.assignment.target_utc.ToTimeAgoShortSmartUTC(true);
				// target_relative must have a value here; the pattern gives the abbreviated month,
				// two-digit day and four-digit year in the current culture.
				lblStamp.Text = data.assignment.target_relative.Value.ToString("MMM dd, yyyy");
				lblComments.Text = data.assignment.program_comments.ToShortCount() + " ";

				// An invalid sequence shows red even when a calendar id is also set; otherwise a
				// stored calendar id shows inactive, and no response or neither flag shows white.
				if(data.assignment.assignment_response != null && data.assignment.assignment_response.sequence_invalid) {
					lblDownload.SetTextColor(CoreAssumptions.COLOR_Red.ConvertHexToColor());
				} else if (data.assignment.assignment_response != null && !string.IsNullOrEmpty(data.assignment.assignment_response.calendar_id)) {
					lblDownload.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
				} else {
					lblDownload.SetTextColor(Color.White);
				}

				lblInstructions.Text = Host.ViewModel.Text_Instructions;
				txtInstructions.Text = data.assignment.procedure_description;
				// Heading and text are hidden together whenever the procedure description is null
				// or empty.
				lblInstructions.SetGone(string.IsNullOrEmpty(txtInstructions.Text));
				txtInstructions.SetGone (string.IsNullOrEmpty (txtInstructions.Text));

				// Later binds replace the adapter's data and notify it, so the reused ListView
				// shows this assignment's steps instead of the previous row's.
				if (_adapter == null) {
					_adapter = new CoreArrayAdapter<Step,CellStep> (this, Host.Activity, data.assignment.steps);
					tblSteps.Adapter = _adapter;
				} else {
					_adapter.ReplaceData (data.assignment.steps);
					_adapter.NotifyDataSetChanged ();
					tblSteps.Adapter = _adapter;
				}

				_adapter.ExpandToWrapContent(tblSteps, data);
			});
		}

		protected void Date_Picked (object sender, DatePickerDialog.DateSetEventArgs args)
		{
			ExecuteMethod (nameof (Date_Picked), delegate {
				
				// Compares calendar dates only, so the target's time of day is ignored: a day
				// three after the target gives 3, one two before gives -2, and the same day makes
				// no call to the host.
				var days = (args.Date - Data.assignment.target_relative.Value.Date).Days;
				if (days != 0) {
					Host.DoMove (this, days);
				}

			});
		}

		/// <summary>
		/// Only a pending assignment opens the date picker; taps on completed or skipped ones do
		/// nothing.
		/// </summary>
		protected void DoChangeDate()
		{
			ExecuteMethod (nameof (DoChangeDate), delegate {

				if (Data.assignment.assignment_response.completion == CompletionType.Pending) {
					var year = Data.assignment.target_relative.Value.Date.Year;
					// DatePickerDialog takes a zero-based month, so the target month is lowered by
					// one; Date_Picked receives the chosen date back.
					var month = Data.assignment.target_relative.Value.Date.Month - 1;
					var day = Data.assignment.target_relative.Value.Date.Day;
					var dlg = new DatePickerDialog (Context, Date_Picked, year, month, day);
					dlg.SetTitle (Host.ViewModel.Text_ChangeDate);
					dlg.Show ();
				}

			});
		}

		/// <summary>
		/// Shows a loading overlay and fetches the program by faction and program id; on success it
		/// opens the remarks screen with a simplified copy, on failure it shows an error status
		/// with a 1500 duration argument.
		/// </summary>
		protected void NavigateToComments()
		{
			ExecuteMethodAsync (nameof (NavigateToComments), async delegate {

				HUD.Show (Context, Host.ViewModel.Text_General_Loading);
				var result = await Container.TalrolioApp.ProgramGetAsync (Host.ViewModel.Faction.faction_id, Data.assignment.program_id, null);
				if (result.IsSuccess ()) {
					HUD.Dismiss ();
					var route = ProgramRemarksActivity.CreateRoute (Host.ViewModel.Faction, result.item.ToSimple ());
					Host.Activity.StartActivity<ProgramRemarksActivity, ProgramRemarksActivity.RouteInfo> (route, false, true);
				} else {
					HUD.ShowErrorWithStatus (Context, Host.ViewModel.Text_General_UnableToLoad, 1500);
				}

			});
		}

		/// <summary>
		/// Same fetch as NavigateToComments, but the full fetched program goes to the detail
		/// screen.
		/// </summary>
		protected void NavigateToProgram()
		{
			ExecuteMethodAsync (nameof (NavigateToProgram), async delegate {

				HUD.Show (Context, Host.ViewModel.Text_General_Loading);
				var result = await Container.TalrolioApp.ProgramGetAsync (Host.ViewModel.Faction.faction_id, Data.assignment.program_id, null);
				if (result.IsSuccess ()) {
					HUD.Dismiss ();
					var route = ProgramDetailActivity.CreateRoute (Host.ViewModel.Faction, result.item);
					Host.Activity.StartActivity<ProgramDetailActivity, ProgramDetailActivity.RouteInfo> (route, false, true);
				} else {
					HUD.ShowErrorWithStatus (Context, Host.ViewModel.Text_General_UnableToLoad, 1500);
				}

			});
		}

		#endregion

		#region Events

		/// <summary>
		/// Follows the same completion state BindData used to label the button: revert for
		/// completed or skipped, complete for pending.
		/// </summary>
		void btnComplete_Click (object sender, EventArgs e)
		{
			ExecuteMethod (nameof (btnComplete_Click), delegate {

				switch (Data.assignment.assignment_response.completion) {
			
				case CompletionType.Completed:
					Host.DoRevert (this);
					break;

				case CompletionType.Skipped:
					Host.DoRevert (this);
					break;

				case CompletionType.Pending:
					Host.DoComplete (this);
					break;

				}

			});
		}

		void btnSkip_Click (object sender, EventArgs e)
		{
			ExecuteMethod (nameof (btnSkip_Click), delegate {
				Host.DoSkip (this);
			});
		}

		void lblDue_Click (object sender, EventArgs e)
		{
			DoChangeDate ();
		}

		void lblComment_Click (object sender, EventArgs e)
		{
			NavigateToComments ();
		}

		void lblChangeDate_Click (object sender, EventArgs e)
		{
			DoChangeDate ();
		}

		void lblDownload_Click (object sender, EventArgs e)
		{
			ExecuteMethod (nameof (lblDownload_Click), delegate {
				Host.DownloadToCalendar (this);
			});
		}

		void lblDescription_Click (object sender, EventArgs e)
		{
			ExecuteMethod (nameof (lblDescription_Click), delegate {
				NavigateToProgram();
			});
		}

		#endregion

	}

}
