/*
 * Hosts the remark thread for one occasion. It reads the RouteInfo passed at launch, then builds
 * and starts an OccasionRemarkViewModel, which fills the list through BindData, AddData and
 * OnDataRefreshing. Each row's cell is chosen by its ui_token: load-previous, no-data or text. A
 * composer posts new remarks, optionally as replies tracked in _replyToRemark and
 * _replyToRemarkReply, and MentionHelper handles @mention suggestions. Edits go through
 * EditTextActivity, and its results are merged back into ViewModel.Data before the adapter is
 * reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	[Activity(Label = "Social Talrolio", WindowSoftInputMode = Android.Views.SoftInput.StateHidden | Android.Views.SoftInput.AdjustResize, Theme="@style/Theme.Talrolio", ScreenOrientation=ScreenOrientation.Portrait)]
	public class OccasionRemarksActivity : BaseActivity, IDataListViewModelView<OccasionRemark>, IMentionActivity, IFactionView, IListAdapterHost
	{
		/// <summary>
		/// Launch parameters, read in OnCreate through GetRoute. When TargetOccasionRemarkId is
		/// set, it picks a remark to scroll to and highlight once.
		/// </summary>
		public class RouteInfo
		{
			public FactionPublic Faction { get; set; }
			public Occasion Occasion { get; set; }
			public Guid? TargetOccasionRemarkId { get; set; }
		}
		MentionHelper _mention;
		public OccasionRemarksActivity () 
			: base("OccasionRemarksActivity")
		{
		}
		/// <summary>
		/// Builds the route for launching this activity. The target id defaults to null, which
		/// means no remark is scrolled to or highlighted.
		/// </summary>
		public static RouteInfo CreateRoute (FactionPublic faction, Occasion occasion, Guid? targetOccasionRemarkID = null)
		{
			return new RouteInfo () {
				Faction = faction,
				Occasion = occasion,
				TargetOccasionRemarkId = targetOccasionRemarkID
			};
		}
		protected LinearLayout vwMention { get { return GetControl<LinearLayout> (Resource.Id.vwMention); } }
		protected TextView lblMention { get { return GetControl<TextView> (Resource.Id.lblMention); } }
		protected ListView lvMention { get { return GetControl<ListView> (Resource.Id.lvMention); } }
		protected EditText txtComment { get { return GetControl<EditText> (Resource.Id.txtComment); } }
		protected Button btnSend { get { return GetControl<Button> (Resource.Id.btnSend); } }
		protected TextView lblHeader { get { return GetControl<TextView> (Resource.Id.lblText); } }
		protected ListView lvData { get { return GetControl<ListView> (Resource.Id.lvData); } }
		protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl <CoreSwipeRefreshLayout> (Resource.Id.srlRefresh); } }
		protected TextView btnClose { get { return GetControl<TextView> (Resource.Id.btnClose); } }
		protected TextView lblReplyingTo { get { return GetControl<TextView> (Resource.Id.lblReplyingTo); } }
		protected TextView lblCancelReply { get { return GetControl<TextView> (Resource.Id.lblCancelReply); } }
		protected LinearLayout vwReplyNotice { get { return GetControl<LinearLayout> (Resource.Id.vwReplyNotice); } }
		/// <summary>
		/// Reads through Route, so it only has a value after OnCreate has set Route.
		/// </summary>
		public FactionPublic FactionPublic { get { return Route.Faction; } }
		ArrayAdapter IListAdapterHost.ListAdapter { get { return ListAdapter; } }
		public RouteInfo Route { get; set; }
		public OccasionRemarkViewModel ViewModel { get; set; }
		public CoreArrayAdapter<OccasionRemark> ListAdapter { get; set; }
		public CoreArrayAdapter<IDPair> MentionAdapter { get; set; }
		protected override void OnCreate (Bundle savedInstanceState)
		{
			ExecuteMethod("OnCreate", delegate {
				base.OnCreate(savedInstanceState);
				// Route must be read first, because the view model, the mention helper and cell
				// highlighting all depend on it.
				Route = this.GetRoute<RouteInfo>();
				ViewModel = new OccasionRemarkViewModel(this, Route.Occasion, Route.TargetOccasionRemarkId);
				// Controls are found by id through GetControl, so handlers and texts can only be
				// wired after the layout is set.
				SetContentView(Resource.Layout.OccasionRemarksActivity);
				btnSend.Click += btnComment_Click;
				btnClose.Click += btnClose_Click;
				lblCancelReply.Click += lblCancelReply_Click;
				lblHeader.Text = ViewModel.Text_Title;
				btnSend.Text = ViewModel.Text_Send;
				txtComment.Hint = ViewModel.Text_WriteAComment;
				// Pressing return in the comment box posts the comment, just like the send button.
				OnReturnExecute(txtComment, DoAddComment);
				// Normal keeps the list pinned to the bottom as rows are added while the last row
				// is visible, so a newly posted comment is in view.
				lvData.TranscriptMode = Android.Widget.TranscriptMode.Normal;
				srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;
				// The mention panel starts hidden. It is handed to MentionHelper along with the
				// comment box and the suggestion adapter.
				vwMention.SetGone(true);
				lblMention.Text = ViewModel.Text_General_TagSomeone;
				MentionAdapter = new CoreArrayAdapter<IDPair>(this, this, new List<IDPair>(), MentionCellCreate, MentionCellGetType);
				lvMention.Adapter = MentionAdapter;
				_mention = new MentionHelper();
				// OnListBinding is passed as a callback so the suggestion list can be resized to
				// its item count.
				_mention.Initialize(Route.Occasion.faction_id, this, txtComment, vwMention, MentionAdapter, OnListBinding);
				// No reply target is set yet, so this clears and hides the reply notice.
				ApplyReply();
				// Started last so its data callbacks find the adapters, controls and route already
				// in place.
				ViewModel.Start();
			});
		}
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			ExecuteMethod("OnActivityResult", delegate {
				base.OnActivityResult(requestCode, resultCode, data);
				// Handles an edited reply. The returned reply is matched first by remark id, then
				// by reply id within that remark's replies, and its text, sections and payload are
				// copied onto the existing object.
				if (requestCode == EditTextActivity.EDIT_REQUEST_DETAIL)
				{
					if (resultCode == Result.Ok)
					{
						//they edited a text
						if (data != null)
						{
                            var updatedReply = data.GetExtraJsonObject<OccasionRemarkReply>("eta_updated");
                            if (updatedReply != null)
                            {
                                var remark = ViewModel.Data.FirstOrDefault(x => x.occasion_remark_id == updatedReply.occasion_remark_id);
                                if (remark != null)
                                {
                                    var reply = remark.replies.items.FirstOrDefault(x => x.occasion_remark_reply_id == updatedReply.occasion_remark_reply_id);
                                    if (reply != null)
                                    {
                                        reply.text = updatedReply.text;
                                        reply.sections = updatedReply.sections;
                                        reply.payload = updatedReply.payload;
                                    }
                                }
                                // The adapter is reloaded even when no matching remark or reply
                                // was found.
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
                            }
                            // A deleted reply is removed from its parent remark's reply list, not
                            // from ViewModel.Data.
                            var deletedReply = data.GetExtraJsonObject<OccasionRemarkReply>("eta_deleted");
							if (deletedReply != null)
							{
                                var remark = ViewModel.Data.FirstOrDefault(x => x.occasion_remark_id == deletedReply.occasion_remark_id);
								if (remark != null)
								{
									var reply = remark.replies.items.FirstOrDefault(x => x.occasion_remark_reply_id == deletedReply.occasion_remark_reply_id);
									if (reply != null)
									{
										remark.replies.items.Remove(reply);
									}
								}
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
							}
						}
					}
				}
				// Result of EditRemark, which starts the editor with request code EditTextActivity.EDIT_REQUEST.
				if (requestCode == EditTextActivity.EDIT_REQUEST)
				{
					if (resultCode == Result.Ok)
					{
						//they edited a text
						if (data != null)
						{
                            // An edited top-level remark has its text, sections and payload copied
                            // onto the matching entry in ViewModel.Data.
                            var updatedRemark = data.GetExtraJsonObject<OccasionRemark>("eta_updated");
                            if (updatedRemark != null)
                            {
                                var remark = ViewModel.Data.FirstOrDefault(x => x.occasion_remark_id == updatedRemark.occasion_remark_id);
                                if (remark != null)
                                {
                                    remark.text = updatedRemark.text;
                                    remark.sections = updatedRemark.sections;
                                    remark.payload = updatedRemark.payload;
                                }
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
                            }
                            // A deleted remark is removed from ViewModel.Data itself, and the
                            // adapter is then reloaded from that list.
                            var deletedRemark = data.GetExtraJsonObject<OccasionRemark>("eta_deleted");
							if (deletedRemark != null)
							{
                                var remark = ViewModel.Data.FirstOrDefault(x => x.occasion_remark_id == deletedRemark.occasion_remark_id);
								if (remark != null)
								{
                                    ViewModel.Data.Remove(remark);
								}
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
							}
                            var deletedReply = data.GetExtraJsonObject<OccasionRemarkReply>("eta_deleted");
							if (deletedRemark != null)
							{
                                var remark = ViewModel.Data.FirstOrDefault(x => x.occasion_remark_id == deletedRemark.occasion_remark_id);
								if (remark != null)
								{
                                    ViewModel.Data.Remove(remark);
								}
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
							}
						}
					}
				}
			});
		}
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			// The keyboard is hidden and the slide transition set after the base call has begun
			// finishing the activity.
			this.HideKeyboard ();
			this.OverridePendingTransitionDefault(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
		}
		public void OnMentionSelected (IDPair pair)
		{
			ExecuteMethod ("OnMentionSelected", delegate {
				_mention.OnMentionItemSelected(pair);
			});
		}
		/// <summary>
		/// The first call creates the adapter over ViewModel.Data and jumps to the last row; later
		/// calls only reload the adapter. On that first call, if the route names a target remark
		/// that is present, the list jumps to the target instead. Example: a target at index 4 of
		/// 20 rows selects row 4 rather than row 19.
		/// </summary>
		public void BindData (bool live_data, List<OccasionRemark> data)
		{
			ExecuteMethodOnMainThread ("BindData", delegate {
				var appendedData = false;
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<OccasionRemark>(this, this, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
					lvData.SetSelection(ViewModel.Data.Count - 1);
					lvData.ClearChoices();
					appendedData = true; 
				}
				else
				{
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}
				if (appendedData)
				{
					if (Route.TargetOccasionRemarkId.HasValue)
					{
						var index = ViewModel.Data.FindIndex(x=> x.occasion_remark_id == Route.TargetOccasionRemarkId.Value);
						if (index > -1)
						{
							lvData.SetSelection(index);
							lvData.ClearChoices();
							appendedData = false;
						}
					}
				}
			});
		}
		/// <summary>
		/// Reloads the adapter (creating it if needed), then selects the row just before
		/// RecentPreviousIndex when that index is positive. Example: RecentPreviousIndex 11 selects
		/// row 10. An index of 0 leaves the scroll position alone.
		/// </summary>
		public void AddData(List<OccasionRemark> data)
		{
			ExecuteMethodOnMainThread ("AddData", delegate {
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<OccasionRemark>(this, this, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else
				{
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}
				if (ViewModel.RecentPreviousIndex > 0)
				{
					lvData.RequestFocusFromTouch();
					lvData.SetSelection(ViewModel.RecentPreviousIndex-1);
					lvData.ClearChoices();
				}
			});
		}
		public void DoStartReply(OccasionRemark remark, OccasionRemarkReply reply = null)
		{
			ExecuteMethod("DoStartReply", delegate {
				_replyToRemark = remark;
				_replyToRemarkReply = reply;
				ApplyReply();
				if (reply != null)
				{
					if (string.IsNullOrEmpty(txtComment.Text))
					{
						// An empty handle leaves the box empty rather than writing a bare "@ ".
						if (!string.IsNullOrEmpty(reply.account.handle))
						{
							txtComment.Text = string.Format("@{0} ", reply.account.handle);
						}
					}
				}
				ApplyReply();
			});
		}
		public void DoCancelReply()
		{
			ExecuteMethod("DoCancelReply", delegate {
				_replyToRemark = null;
				_replyToRemarkReply = null;
				ApplyReply();
			});
		}
		/// <summary>
		/// When both targets are set, a reply-to-reply wins, so the notice names that reply's
		/// author. With neither set, the notice is cleared and hidden.
		/// </summary>
		protected void ApplyReply()
		{
			ExecuteMethod("ApplyReply", delegate {
				if (_replyToRemarkReply != null)
				{
					lblReplyingTo.Text = string.Format(ViewModel.Text_ReplyingTo, _replyToRemarkReply.account.display_name);
					vwReplyNotice.SetGone(false);
					return;
				}
				if (_replyToRemark != null)
				{
					lblReplyingTo.Text = string.Format(ViewModel.Text_ReplyingTo, _replyToRemark.account.display_name);
					vwReplyNotice.SetGone(false);
					return;
				}
				lblReplyingTo.Text = string.Empty;
				vwReplyNotice.SetGone(true);
			});
		}
		public void OnDataRefreshing (bool refreshing)
		{
			ExecuteMethodOnMainThread ("OnDataRefreshing", delegate {
				// Mirrors the view model's refresh state on the swipe spinner. It is marshalled to
				// the main thread because it touches a view.
				srlRefresh.Refreshing = refreshing;
			});
		}
		public void OnDataGettingMore (bool gettingMore)
		{
		}
		/// <summary>
		/// Picks the cell class from the row's ui_token and must agree with CellGetType for the
		/// same position. Among ordinary remarks, only the one matching the route's target id gets
		/// the green-on-white highlight. The target is then cleared, so cells created later, for
		/// example after a rebind, are not highlighted again.
		/// </summary>
		private CoreCell<OccasionRemark> CellCreate (int position, View convertView, ViewGroup parent)
		{
			return ExecuteFunction ("CellCreate", delegate {
				var oc = ViewModel.Data[position];
				switch (oc.ui_token)
				{
				case "load_previous":
					return new CellOccasionRemarkLoad();
				case "no_data":
					return new CellOccasionRemarkNoData();
				default:
					var ocv = new CellOccasionRemarkText ();
					if (Route.TargetOccasionRemarkId.HasValue) {
						if (oc.occasion_remark_id == Route.TargetOccasionRemarkId.Value) {
							ocv.HighlightColors = new System.Tuple<Android.Graphics.Color, Android.Graphics.Color>(CoreAssumptions.COLOR_FocusGreen.ConvertHexToColor(), Android.Graphics.Color.White);
							Route.TargetOccasionRemarkId = null;
						} else {
							ocv.HighlightColors = null;
						}
					} else {
						ocv.HighlightColors = null;
					}
					return ocv;
				}
			});
		}
		/// <summary>
		/// Makes the same ui_token choice as CellCreate and returns the type rather than an
		/// instance, so the adapter can tell row kinds apart.
		/// </summary>
		private Type CellGetType (int position)
		{
			return ExecuteFunction ("CellGetType", delegate {
				var oc = ViewModel.Data [position];
				switch (oc.ui_token) {
				case "load_previous":
					return typeof (CellOccasionRemarkLoad);
				case "no_data":
					return typeof (CellOccasionRemarkNoData);
				default:
					return typeof (CellOccasionRemarkText);
				}
			});
		}
		private CoreCell<IDPair> MentionCellCreate (int position, View convertView, ViewGroup parent)
		{
			return ExecuteFunction ("MentionCellCreate", delegate {
				return new CellMention ();
			});
		}
		private Type MentionCellGetType (int position)
		{
			return ExecuteFunction ("MentionCellGetType", delegate {
				return typeof (CellMention);
			});
		}
		private void OnListBinding (List<IDPair> items)
		{
			ExecuteMethod ("OnListBinding", delegate {
				// Sizes the mention list at 35 units per suggestion; for example, 4 suggestions
				// give 140.
				lvMention.SetLinearLayoutSize (this, null, items.Count * 35);
			});
		}
		public void AddTextToComment (string text)
		{
			ExecuteMethod ("AddTextToComment", delegate {
				var currentText = txtComment.Text;
				if (!string.IsNullOrEmpty(currentText))
				{
					//ensure its not repeated
					if (currentText.Trim().EndsWith(text))
					{
						return;
					}
				}
				if (!string.IsNullOrEmpty (currentText)) {
					if (!currentText.EndsWith (" ") && !currentText.EndsWith ("\n")) {
						text = " " + text;
					}
				}
				text += " ";
				txtComment.Text += text;
				txtComment.SetSelection (txtComment.Text.Length);
			});
		}
		/// <summary>
		/// Asks the server to delete the remark while a progress HUD shows. Only on success is the
		/// item removed from ViewModel.Data and the list reloaded on the main thread, with a notice
		/// that deletion is queued. A failure result or an exception shows an error and leaves the
		/// list unchanged.
		/// </summary>
		public void DeleteRemark (OccasionRemark item)
		{
			ExecuteMethodAsync ("DeleteRemark", async delegate {
				try
				{
					HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.Deleting, "Deleting.."));
					
					var results = await Container.TalrolioApp.OccasionRemarkDeleteAsync(item.faction_id, item.occasion_remark_id);
					if (results.IsSuccess())
					{
						HUD.Dismiss ();
						ExecuteMethodOnMainThread("DeleteRemark", delegate {
							ViewModel.Data.Remove(item);
							ListAdapter.ReplaceData(ViewModel.Data);
							ListAdapter.NotifyDataSetChanged();
							HUD.ShowSuccessWithStatus(this, Container.TalrolioApp.GetLocalizedText(I18NToken.ItemQueuedForDeletion, "Item Queued for deletion. It will disappear in a few moments."), 2200);
						});
					}
					else
					{
						HUD.ShowErrorWithStatus(this, results.GetMessage("Error Processing Request"), 1500);
					}
				}
				catch (Exception ex)
				{
					HUD.ShowErrorWithStatus(this, ex.Message, 1500);
				}
			});
		}
		/// <summary>
		/// Fetches the editable form of the remark, then opens EditTextActivity with request code
		/// EDIT_REQUEST. The outcome comes back through OnActivityResult.
		/// </summary>
		public void EditRemark(OccasionRemark item)
		{
			ExecuteMethodAsync("EditRemark", async delegate {
				try
				{
					HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));
					var success = await Container.TalrolioApp.OccasionRemarkGetForEditAsync(item.faction_id, item.occasion_remark_id);
					HUD.Dismiss ();
					if (success.IsSuccess())
					{
						// Markdown remarks are edited from their payload, and all others from
						// their plain text.
						var text = success.item.payload;
						if (!success.item.is_markdown)
						{
							text = success.item.text;
						}
						var route = EditTextActivity.CreateRoute(EditTextActivity.RouteInfo.EditEntity.OccasionRemark, false, text, item);
						this.StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo>(route, EditTextActivity.EDIT_REQUEST, true, 
						                                                                          Resource.Animation.do_not_move_duration_100, 
						                                                                          Resource.Animation.Slide_Right);
						
					}
					else
					{
						HUD.ShowErrorWithStatus(this, success.GetMessage("Error Processing Request"), 1500);
					}
				}
				catch (Exception ex)
				{
					HUD.ShowErrorWithStatus(this, ex.Message, 1500);
				}
			});
		}
		/// <summary>
		/// Posts the typed text through the view model and passes only _replyToRemark, so a reply
		/// to a reply is sent against its parent remark. Empty text stops with an error before any
		/// request is made. On success it clears the box, scrolls to the last row and drops the
		/// reply target. On failure the text stays in the box.
		/// </summary>
		protected void DoAddComment ()
		{
			ExecuteMethodAsync ("DoAddComment", async delegate {
				if (string.IsNullOrEmpty (txtComment.Text)) {
					HUD.ShowErrorWithStatus (this, ViewModel.Text_General_MustProvideText, 1200);
					return;
				}
				this.HideKeyboard ();
				try {
					HUD.Show (this,  ViewModel.Text_General_Sending);
					var success = await ViewModel.CreateRemark(txtComment.Text, _replyToRemark);
					if (success.IsSuccess()) {						
						HUD.Dismiss ();
						this.SetContentChangedResult (ViewModel.Occasion.occasion_id.ToString ());
						txtComment.Text = string.Empty;
						lvData.SmoothScrollToPosition (ViewModel.Data.Count - 1);
						DoCancelReply();
						return;
					}
					HUD.ShowErrorWithStatus (this, ViewModel.Text_General_UnableToSubmit, 1500);
				} catch (Exception ex) {
					LogError (ex, "DoAddComment");
					HUD.ShowErrorWithStatus (this, ViewModel.Text_General_UnableToSubmit, 1500);
				}
			});
		}
		/// <summary>
		/// Reply target set by DoStartReply and cleared by DoCancelReply, including after a
		/// successful post. ApplyReply and DoAddComment read it.
		/// </summary>
		private OccasionRemark _replyToRemark = null;
		private OccasionRemarkReply _replyToRemarkReply = null;
		private void lblCancelReply_Click (object sender, EventArgs e)
		{
			ExecuteMethod ("lblCancelReply_Click", delegate {
				DoCancelReply ();
			});
		}
		private void btnClose_Click (object sender, EventArgs e)
		{
			ExecuteMethod ("btnClose_Click", delegate {
				this.HideKeyboard ();
				this.FinishWithAnimation (Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
			});
		}
		private void btnComment_Click (object sender, EventArgs e)
		{
			ExecuteMethod ("btnComment_Click", delegate {
				DoAddComment ();
			});
		}		
		private void RefreshLayout_RefreshRequested ()
		{
			ExecuteMethodOnMainThread ("RefreshLayout_RefreshRequested", delegate {
				// Pull-to-refresh asks the view model to reload; the spinner state is set
				// separately through OnDataRefreshing.
				ViewModel.DoRefreshData (true, false, null);
			});
		}
	}
}
