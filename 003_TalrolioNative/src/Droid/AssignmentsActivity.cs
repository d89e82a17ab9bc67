/*
 * Shows a faction's completed assignments in a portrait list activity and exports assignments to
 * the device calendar. OnCreate builds a ProgramsViewModel and wires infinite scroll and
 * pull-to-refresh. The view model then pushes rows back through BindData and AddData, and the row
 * cells call DownloadToCalendar, DoMove, DoComplete, DoSkip and DoRevert on this activity.
 * Calendar export is a round trip sharing the saved cell and two event IDs: DownloadToCalendar
 * records them and opens the system insert or edit screen, and HandleEventCreationResult works out
 * which event resulted and marks the assignment downloaded. CellDiscussion binds a discussion row
 * and opens its first program's remarks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.Native.Droid.Core;
using Plugin.CurrentActivity;
using Android;
using Android.Content.PM;
using Android.Provider;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	[Activity (Label = "Social Talrolio"  ,Theme = "@style/Theme.Talrolio" ,ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class AssignmentsActivity : BaseActivity, IDataListViewModelView<ProgramItem>, IProgramHost, IProgramView
	{
		public AssignmentsActivity() : base("AssignmentsActivity") { }
		/// <summary>
		/// The route is the faction itself, returned unchanged; OnCreate reads it back with
		/// GetRoute&lt;FactionPublic&gt;.
		/// </summary>
		public static FactionPublic CreateRoute(FactionPublic faction) { return faction; }

		// Controls
		protected TextView   lblHeader => GetControl<TextView> (Resource.Id.lblHeader) ;      
		protected ListView   lvData    => GetControl<ListView> (Resource.Id.lvData)     ;     
		protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout> (Resource.Id.srlRefresh);
		protected TextView   btnClose  => GetControl<TextView> (Resource.Id.btnClose) ;  

		/// <summary>
		/// Lets cells that only hold an IProgramHost start activities; CellDiscussion navigates
		/// through _host.Activity.
		/// </summary>
		public Activity Activity { get { return this; } }

		public FactionPublic Route { get; set; }
		public ProgramsViewModel ViewModel { get; set; }
		public CoreArrayAdapter<ProgramItem> ListAdapter { get; set; }

		/// <summary>
		/// Request code given to StartActivityForResult for the calendar screen;
		/// HandleEventCreationResult ignores results carrying any other code.
		/// </summary>
		private int _downloadRequestCode = 81;
		/// <summary>
		/// Request code for the calendar permission prompt; OnRequestPermissionsResult acts only on
		/// this code.
		/// </summary>
		private int _permissionRequest = 126;

		/// <summary>
		/// Value of CalendarUtil.GetNewEventId taken just before the calendar screen opens;
		/// compared with a fresh value on return to detect an inserted event.
		/// </summary>
		private long _recentMaxEventID;
		/// <summary>
		/// ID of an existing calendar event carrying the assignment's UID, or 0 when none was
		/// found; a positive value makes DownloadToCalendar open the edit screen.
		/// </summary>
		private long _recentEditEventID;

		/// <summary>
		/// Cell being exported. It is set by DownloadToCalendar before any permission prompt, so
		/// the permission and activity-result callbacks read the same cell.
		/// </summary>
		CellAssignment _downloadingAssignment;

		protected override void OnCreate (Bundle savedInstanceState) 
		{
			base.ExecuteMethod("OnCreate", () => 
			{
                base.OnCreate(savedInstanceState);

                // The layout must be set before the GetControl-backed properties below are used.
                SetContentView(Resource.Layout.View_Assignments);
                
                Route = this.GetRoute<FactionPublic>();
                // The filter limits this list to completed assignments.
                ViewModel = new ProgramsViewModel(this, Route, false, ProgramsViewModel.ProgramFilter.CompletedAssignments);

                InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);

                btnClose.Click += btnClose_Click;
                lblHeader.Text = ViewModel.Text_TitleCompleted;

                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                // Started only after the list, refresh handler and close button are wired.
                ViewModel.Start();

            });
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
			this.OverridePendingTransitionDefault(Resource.Animation.enter_from_left, Resource.Animation.exit_to_right);
		}


		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			base.ExecuteMethod("OnActivityResult", () =>
			{
				base.OnActivityResult(requestCode, resultCode, data);

				// Every activity result is forwarded. The result code is not checked, so a
				// cancelled calendar screen still goes through the event ID comparison.
				HandleEventCreationResult(requestCode);

			});
		}

		public override void OnRequestPermissionsResult (int requestCode, string[] permissions, Permission[] grantResults)
		{
			base.ExecuteMethod("OnRequestPermissionsResult", () => 
			{
				base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
				
				// Make sure it's our calendar permission request.
				if (requestCode == _permissionRequest) 
				{
					// Check if the required permission has been granted
					if (grantResults != null && grantResults.Length > 0 && grantResults [0] == Permission.Granted) 
					{
						// Reruns the export on the main thread with the cell saved before the
						// prompt. Only grantResults[0] is checked, which is READ_CALENDAR given
						// the order DownloadToCalendar requests them in.
						ExecuteMethodOnMainThread("OnRequestPermissionsResult", () => 
						{
							DownloadToCalendar(_downloadingAssignment);
						});
					} 
				}
			});

		}


		protected void HandleEventCreationResult(int requestCode)
		{
			base.ExecuteMethodAsync ("HandleEventCreationResult", async () => 
			{

				if (requestCode == _downloadRequestCode) 
				{
					var assignment = _downloadingAssignment.Data.assignment;

					// Defaults to the edited event's ID, so an edit that inserts nothing still
					// marks that event.
					var recentEditID = _recentEditEventID;
					var newMaxEventID = CalendarUtil.GetNewEventId (this.ContentResolver);

					Container.Track.LogTrace($"====||=======> Previous ID: {_recentMaxEventID}, New Id: {newMaxEventID} ");

					// This lookup only feeds the trace logs.
					var test = CalendarUtil.GetByUID (this.ContentResolver, assignment.GetUID ());
					Container.Track.LogTrace($"====||=======> Test Did Create With UID: {test}");

					// Equal IDs mean no event was inserted; recentEditID then stays the edit ID,
					// and if that is 0 nothing is marked.
					if (_recentMaxEventID != newMaxEventID) 
					{

						// Example: 500 read before the screen and 501 after gives recentEditID =
						// 500, the value read before launching.
						if (_recentMaxEventID + 1 == newMaxEventID) 
						{
							// simple case, new event created, we know the ID
							Container.Track.LogTrace($"====||=======> Simple deduction, increment: {test}");
							recentEditID = _recentMaxEventID;

						}
						else 
						{
							// ugh, we created multiple events? Maybe Something inserted an event into the list of
							// Events between getting the old ID and the new ID.. Try hard to deduce the one we just created
							// since we asked the user the editor intent now returned from a callback

							Container.Track.LogTrace($"====||=======> Complex deduction");

							// The search uses the same values DownloadToCalendar put in the
							// intent: start and end both at target_utc in local time (DateTime's
							// default when null), the procedure name and the generated
							// description.
							var deduced = CalendarUtil.DeduceCreatedEvent (this.ContentResolver, CalendarUtil.GetCalendarMilliseconds(assignment.target_utc.GetValueOrDefault().ToLocalTime()),
								CalendarUtil.GetCalendarMilliseconds(assignment.target_utc.GetValueOrDefault().ToLocalTime()), assignment.procedure_name,
								description : ViewModel.GenerateDescription(assignment));

							// When nothing matches, recentEditID keeps the edit ID, which may be
							// 0.
							if (deduced != null) 
							{
								recentEditID = deduced.id;
								Container.Track.LogTrace($"====||=======> Complex deduction success: {recentEditID}");

							}
						}
					}

					// Only a positive ID is sent to MarkDownloaded or written back to the
					// calendar.
					if (recentEditID > 0) 
					{
						// Exceptions from MarkDownloaded are swallowed; the finally block still
						// dismisses the HUD and the UID write-back below still runs.
						try 
						{
							HUD.Show(this, ViewModel.Text_General_Loading);
							var success = await ViewModel.MarkDownloaded (assignment, recentEditID.ToString ());

							if (success) 
							{
								// Redraws the row so it reflects the downloaded state.
								_downloadingAssignment.RebindData();
							}
						}
						catch (Exception) 
						{

						}
						finally 
						{
							HUD.Dismiss ();
						}

						var found = CalendarUtil.GetEventInfo (this.ContentResolver, recentEditID);
						// Stamping the assignment's UID onto an event that lacks one lets a later
						// DownloadToCalendar find it through GetByUID and open it for editing
						// instead of inserting a duplicate.
						if (found != null && string.IsNullOrEmpty (found.uid)) 
						{
							var recordsUpdated = CalendarUtil.SetEventUId (this.ContentResolver, recentEditID, assignment.GetUID ());
							Container.Track.LogTrace ("====||=======> Calendar Write Updated: " + recordsUpdated);
						}
					}
				}


			});
		}

		// ==========================================================================================
		// Data List Methods Start
		// ==========================================================================================

		public void RenderFilter(bool clearData) {}

		/// <summary>
		/// The first call builds the adapter over ViewModel.Data, not over the data argument; later
		/// calls replace the adapter's rows with the data argument.
		/// </summary>
		public void BindData(bool live_data, List<ProgramItem> data) 
		{
			base.ExecuteMethodOnMainThread("BindData", () => 
			{
				if (ListAdapter == null) 
				{
					ListAdapter = new CoreArrayAdapter<ProgramItem>(this, this, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else 
				{
					ListAdapter.ReplaceData(data);
					ListAdapter.NotifyDataSetChanged ();
				}
			});
		}

		/// <summary>
		/// Later calls reload the whole ViewModel.Data list, not just the appended page.
		/// </summary>
		public void AddData(List<ProgramItem> data) 
		{
			base.ExecuteMethodOnMainThread("AddData", () => 
			{
				if (ListAdapter == null) 
				{
					ListAdapter = new CoreArrayAdapter<ProgramItem>(this, this, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else 
				{
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		public void OnDataRefreshing(bool refreshing) 
		{
			base.ExecuteMethodOnMainThread("OnDataRefreshing", () => 
			{
				// Keeps the pull-to-refresh spinner in step with the view model's loading state.
				srlRefresh.Refreshing = refreshing;
			});
		}

		public void OnDataGettingMore(bool gettingMore) {}

		// ==========================================================================================
		// Data List Methods End
		// ==========================================================================================

		CoreCell<ProgramItem> CellCreate(int position, View convertView, ViewGroup parent)
		{
			// Rows with ui_token "assignment" get a CellAssignment. Every other token, including
			// "text", gets a CellProgramText.
			return base.ExecuteFunction<CoreCell<ProgramItem>>("CellCreate", () => 
			{
				var dataItem = ViewModel.Data[position];

				switch (dataItem.ui_token) 
				{
				case "assignment" :
                	return new CellAssignment();

				case "text" :
		            return new CellProgramText();

				}

				// default
				return new CellProgramText();

			});
		}
		Type CellGetType (int position)
		{
			return base.ExecuteFunction<Type>("CellGetType", () => 
			{
				// Uses the same ui_token mapping as CellCreate; change both together when adding a
				// token.
				var dataItem = ViewModel.Data[position];

				switch (dataItem.ui_token) 
				{
				case "assignment" :
	            	return typeof(CellAssignment);	

				case "text" :
	                return typeof(CellProgramText);	
	            
				}

				return typeof(CellProgramText); // default

			});
		}



		public void DownloadToCalendar(CellAssignment cellAssignment)
		{
			base.ExecuteMethod ("DownloadToCalendar", () => 
			{
				// Saved before the permission check so the permission callback can retry with this
				// cell.
				_downloadingAssignment = cellAssignment;
				var assignment = _downloadingAssignment.Data.assignment;
				// If either calendar permission is missing, both are requested and the export
				// stops here. OnRequestPermissionsResult restarts it once the permission is
				// granted.
				if ((CheckCallingOrSelfPermission("android.permission.READ_CALENDAR") != Android.Content.PM.Permission.Granted) || CheckCallingOrSelfPermission("android.permission.WRITE_CALENDAR") != Android.Content.PM.Permission.Granted) 
				{
					RequestPermissions (new string[] { "android.permission.READ_CALENDAR","android.permission.WRITE_CALENDAR"} , _permissionRequest);                                    
				} 
				else 
				{
					_recentEditEventID = 0;
					// Baseline for detecting an inserted event when the calendar screen returns.
					_recentMaxEventID = CalendarUtil.GetNewEventId (this.ContentResolver);

					Container.Track.LogTrace($"====||=======> Before: {_recentMaxEventID} ");

					var intentAction = Intent.ActionInsert;
					Android.Net.Uri dataUri = Android.Provider.CalendarContract.Events.ContentUri;

					// An event already tagged with this assignment's UID switches the intent from
					// insert to edit on that event's URI.
					_recentEditEventID = CalendarUtil.GetByUID (this.ContentResolver, assignment.GetUID ());

					if (_recentEditEventID > 0) 
					{
						Container.Track.LogTrace($"====||=======> Editing: {_recentEditEventID} ");

						dataUri = Android.Content.ContentUris.WithAppendedId (Android.Provider.CalendarContract.Events.ContentUri, _recentEditEventID);
						intentAction = Intent.ActionEdit;
					}

					var intent = new Intent(intentAction);

					intent.SetData (dataUri);
					// Begin and end are both the target time, and the event is marked all-day.
					// uid2445 tags the event with the assignment's UID, and GetByUID looks events
					// up by that UID.
					intent.PutExtra ("beginTime", CalendarUtil.GetCalendarMilliseconds(assignment.target_utc.GetValueOrDefault().ToLocalTime()));
					intent.PutExtra ("endTime", CalendarUtil.GetCalendarMilliseconds(assignment.target_utc.GetValueOrDefault().ToLocalTime()));
					intent.PutExtra ("allDay", true);
					intent.PutExtra ("title", assignment.procedure_name);
					intent.PutExtra ("description", ViewModel.GenerateDescription(assignment));
					intent.PutExtra ("availability", 0);
					intent.PutExtra ("uid2445", assignment.GetUID ());

					StartActivityForResult (intent, _downloadRequestCode);
				}
			});
		}

		public void DoMove (CellAssignment cell, int days)
		{
			// The HUD is dismissed and the row rebound only on success. A failed result or a
			// thrown exception shows an error for 1500 in place of the HUD.
			base.ExecuteMethodAsync("DoSkip", async () =>
			{
				try
				{
					HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.GENERAL_UPDATING_DOTDOT, "Updating.."));

					var result = await ViewModel.DoMoveAssignment(cell.Data.assignment, days);

					if (result.IsSuccess()) 
					{
						HUD.Dismiss();
						cell.RebindData();
					}
					else
					{
						HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);	
					}
				}
				catch (Exception ex)
				{
					HUD.ShowErrorWithStatus(this, ex.Message, 1500);
				}
			});
		}

		public void DoComplete (CellAssignment cell)
		{
			// Same flow as DoMove, completing the assignment instead.
			base.ExecuteMethodAsync ("DoComplete", async () => 
			{
				try
				{
					HUD.Show (this, ViewModel.Text_General_Sending);

					var result = await ViewModel.DoCompleteAssignment(cell.Data.assignment);

					if (result.IsSuccess()) 
					{
						HUD.Dismiss ();
						cell.RebindData ();

					} 
					else
					{
						HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);	
					}
				}
				catch (Exception ex)
				{
					HUD.ShowErrorWithStatus(this, ex.Message, 1500);
				}

			});
		}

		public void DoSkip (CellAssignment cell)
		{
			// Same flow as DoMove, marking the assignment as ignored.
			base.ExecuteMethodAsync ("DoSkip", async () => 
			{
				try
				{
					HUD.Show (this, Container.TalrolioApp.GetLocalizedText (I18NToken.ASSIGNMENTS_SKIPPING_DOTDOT, "Skipping.."));

					var result = await ViewModel.DoIgnoreAssignment(cell.Data.assignment);

					if (result.IsSuccess()) 
					{
						HUD.Dismiss ();
						cell.RebindData ();

					} 
					else
					{
						HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);	
					}
				}
				catch (Exception ex)
				{
					HUD.ShowErrorWithStatus(this, ex.Message, 1500);
				}

			});
		}

		public void DoRevert (CellAssignment cell)
		{
			// Same flow as DoMove, resuming the assignment.
			base.ExecuteMethodAsync ("DoRevert", async () => 
			{
				try
				{
					HUD.Show (this, Container.TalrolioApp.GetLocalizedText (I18NToken.GENERAL_UPDATING_DOTDOT, "Updating.."));

					var result = await ViewModel.DoResumeAssignment(cell.Data.assignment);

					if (result.IsSuccess()) 
					{
						HUD.Dismiss ();
						cell.RebindData ();

					} 
					else
					{
						HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);	
					}
				}
				catch (Exception ex)
				{
					HUD.ShowErrorWithStatus(this, ex.Message, 1500);
				}

			});
		}









		//===============================================================
		// Event Handlers
		//===============================================================
		private void btnClose_Click(object sender, EventArgs e)
		{
			base.ExecuteMethod("btnClose_Click", () =>
			{
				this.FinishWithAnimation(Resource.Animation.enter_from_left, Resource.Animation.exit_to_right);
			});
		}

		void RefreshLayout_RefreshRequested()
		{
			base.ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", () =>
			{
				// Pull-to-refresh hands reloading to the view model; the rows then arrive through
				// BindData.
				ViewModel.DoRefreshData(true, false, null);
			});
		}






	}


	//===============================================================
	// Cells
	//===============================================================
	public class CellDiscussion : CoreCell<ProgramItem>
	{
		/// <summary>
		/// Row for a discussion item; tapping the icon, header, "more" label or row background
		/// opens the discussion.
		/// </summary>
		public CellDiscussion() : base("CellDiscussion") { }

		/// <summary>
		/// Keeps click handlers from being attached again when BindData runs more than once on the
		/// same cell.
		/// </summary>
		bool _initialized;

		// Controls
		protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); }}
		protected TextView lblIcon   { get { return GetControl<TextView>(Resource.Id.lblIcon); }}
		protected TextView lblMore   { get { return GetControl<TextView>(Resource.Id.lblMore); }}
		protected LinearLayout vwRoot  { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); }}

		public override int ResourceID { get { return Resource.Layout.Cell_Program_Discussion; }}

		public object Owner { get; set; }
		IProgramHost _host; 

		private void EnsureInitialized()
		{
			base.ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized) { return; } 
				_initialized = true;

				lblIcon.Click += lblReadMore_Click;
				lblHeader.Click += lblReadMore_Click;
				lblMore.Click += lblReadMore_Click;
				vwRoot.Click += lblReadMore_Click;

			});
		}

		public override void BindData(object owner, Context context, ProgramItem item)
		{
			base.ExecuteMethod("BindData", () =>
			{
				EnsureInitialized();

				Data  = item;
				Owner = owner;
				// _host is null when the owner is not an IProgramHost; NavigateToDiscussion uses
				// it without a check.
				_host = owner as IProgramHost;

				lblHeader.Text = item.discussion.name;

			});
		}

		protected void NavigateToDiscussion()
		{
			base.ExecuteMethod("NavigateToDiscussion", () =>
			{
				// Navigates only when the discussion has at least one program, then opens the
				// first program's remarks and keeps this activity open.
				if (Data.discussion.programs != null && Data.discussion.programs.Count > 0)
				{
					var route = ProgramRemarksActivity.CreateRoute(_host.ViewModel.Faction, Data.discussion.programs[0]);
					_host.Activity.StartActivity<ProgramRemarksActivity, ProgramRemarksActivity.RouteInfo>(route, finishCurrent: false, customAnimations: true);
				}
			});
		}

		void lblReadMore_Click(object sender, EventArgs e)
		{
			NavigateToDiscussion();
		}


	}

}
