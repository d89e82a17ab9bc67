/*
 * An Android screen that lists the remarks on one bulletin and lets the user post, edit, delete
 * and tag people in them. OnCreate reads the RouteInfo, builds a RemarkViewModel with this
 * activity as its view, wires the controls and the mention helper, and then starts the view model.
 * BindData, AddData and OnDataRefreshing copy ViewModel.Data into a lazily created list adapter.
 * Each row's cell type follows the remark's ui_token. Edits go through EditTextActivity, and their
 * results return in OnActivityResult, which patches or removes the matching entry in
 * ViewModel.Data before refreshing the adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;
using Android.Content;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	[Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.AdjustResize | Android.Views.SoftInput.StateHidden)]
	public class RemarksActivity : BaseActivity, IDataListViewModelView<Remark>, IMentionActivity, IFactionView, IListAdapterHost, IBulletinHost
	{
		/// <summary>
		/// Navigation payload read in OnCreate through GetRoute. TargetRemarkID names a remark to
		/// scroll to and highlight once; CellCreate clears it after the highlight.
		/// </summary>
		public class RouteInfo
		{
			public FactionPublic Faction { get; set; }

			public Bulletin Bulletin { get; set; }

			public bool IncludeDetail { get; set; }

			public Guid? TargetRemarkID { get; set; }
		}

		/// <summary>
		/// For example, CreateRoute(faction, bulletin) gives IncludeDetail false and no target
		/// remark.
		/// </summary>
		public static RouteInfo CreateRoute(FactionPublic faction, Bulletin bulletin, bool includeDetail = false, Guid? targetRemarkID = null)
		{
			return new RouteInfo
			{
				Faction = faction,
				Bulletin = bulletin,
				IncludeDetail = includeDetail,
				TargetRemarkID = targetRemarkID
			};
		}

		public RouteInfo Route { get; set; }

		public RemarkViewModel ViewModel { get; set; }

		public CoreArrayAdapter<Remark> ListAdapter { get; set; }

		public CoreArrayAdapter<IDPair> MentionAdapter { get; set; }

		/// <summary>
		/// Reads Route, so it is only usable after OnCreate has assigned Route.
		/// </summary>
		public FactionPublic FactionPublic { get { return Route.Faction; } }

		/// <summary>
		/// Exposes the same adapter through the host interface as a plain ArrayAdapter.
		/// </summary>
		ArrayAdapter IListAdapterHost.ListAdapter { get { return ListAdapter; } }

		/// <summary>
		/// Created in OnCreate and bound to the comment box, the mention panel and MentionAdapter;
		/// OnMentionSelected forwards picks to it.
		/// </summary>
		private MentionHelper _mention;

		//------------------------------------------------------------
		//	Reflected Views
		//------------------------------------------------------------
		#region Views

		protected LinearLayout vwMention { get { return GetControl<LinearLayout>(Resource.Id.vwMention); } }
		protected TextView lblMention { get { return GetControl<TextView>(Resource.Id.lblMention); } }
		protected ListView lvMention { get { return GetControl<ListView>(Resource.Id.lvMention); } }
		protected EditText txtComment { get { return GetControl<EditText>(Resource.Id.txtComment); } }
		protected Button btnSend { get { return GetControl<Button>(Resource.Id.btnSend); } }
		protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
		protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
		protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlLayout); } }
		protected TextView btnClose { get { return GetControl<TextView>(Resource.Id.btnClose); } }

		#endregion

		//------------------------------------------------------------
		//	Constructor
		//------------------------------------------------------------
		#region Constructors

		public RemarksActivity() : base("RemarksActivity")
		{

		}

		#endregion

		//------------------------------------------------------------
		//	Activity Handlers
		//------------------------------------------------------------
		#region Overrides

		protected override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			ExecuteMethod(nameof(OnCreate), () =>
			{
				base.OnCreate(savedInstanceState);

				// The route must be read first, because the view model and the mention helper take
				// their bulletin, detail flag, target and faction id from it.
				Route = this.GetRoute<RouteInfo>();

				ViewModel = new RemarkViewModel(this, Route.Bulletin, Route.IncludeDetail, Route.TargetRemarkID);

				// The controls used below are looked up by resource id within this layout, so the
				// layout is set before any of them is touched.
				SetContentView(Resource.Layout.Remarks);

				btnSend.Click += btnComment_Click;
				btnClose.Click += btnClose_Click;

				lblHeader.Text = ViewModel.Text_Title;
				btnSend.Text = ViewModel.Text_Send;

				txtComment.Hint = ViewModel.Text_WriteAComment;

				// Pressing return in the comment box posts the comment, just as the Send button
				// does.
				OnReturnExecute(txtComment, DoAddComment);

				// Normal keeps the list pinned to the bottom as new remarks arrive while the last
				// row is visible, so the newest comment stays visible.
				lvData.TranscriptMode = Android.Widget.TranscriptMode.Normal;

				srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

				// The mention panel starts hidden; MentionAdapter begins with an empty list and
				// OnListBinding resizes the list later.
				vwMention.SetGone(true);

				lblMention.Text = ViewModel.Text_General_TagSomeone;

				MentionAdapter = new CoreArrayAdapter<IDPair>(this, this, new List<IDPair>(), MentionCellCreate, MentionCellGetType);
				lvMention.Adapter = MentionAdapter;

				_mention = new MentionHelper();
				_mention.Initialize(Route.Bulletin.faction_id, this, txtComment, vwMention, MentionAdapter, OnListBinding);

				// Started last, once the controls, adapters and callbacks it may drive are ready;
				// ListAdapter itself is created later in BindData or AddData.
				ViewModel.Start();
			});
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			ExecuteMethod(nameof(OnActivityResult), () =>
			{
				base.OnActivityResult(requestCode, resultCode, data);

				// Only results from the edit screen are handled; every other request code is
				// ignored.
				switch (requestCode)
				{
					case EditTextActivity.EDIT_REQUEST:
						if (resultCode == Result.Ok)
						{
							if (data != null)
							{
								// The updated and deleted extras are checked independently. An
								// updated remark has its text, sections and payload copied onto
								// the matching item in place. The adapter is refreshed even when
								// no item matches.
								var remarkUpdated = data.GetExtraJsonObject<Remark>("eta_updated");

								if (remarkUpdated != null)
								{
									var item = ViewModel.Data.FirstOrDefault(x => x.remark_id == remarkUpdated.remark_id);

									if (item != null)
									{
										item.text = remarkUpdated.text;
										item.sections = remarkUpdated.sections;
										item.payload = remarkUpdated.payload;
									}

									ListAdapter.ReplaceData(ViewModel.Data);
									ListAdapter.NotifyDataSetChanged();
								}

								var remarkDeleted = data.GetExtraJsonObject<Remark>("eta_deleted");

								if (remarkDeleted != null)
								{
									var item = ViewModel.Data.FirstOrDefault(x => x.remark_id == remarkDeleted.remark_id);

									if (item != null)
									{
										ViewModel.Data.Remove(item);
									}

									ListAdapter.ReplaceData(ViewModel.Data);
									ListAdapter.NotifyDataSetChanged();
								}
							}
						}
						break;
					default:
						break;
				}
			});
		}

		public override void OnBackPressed()
		{
			// The base call runs first; afterwards the keyboard is hidden and the default
			// transition is applied.
			base.OnBackPressed();
			HideKeyboard();
			this.OverridePendingTransitionDefault();
		}

		#endregion

		//-----------------------------------------------------------------------------
		//	Public Members
		//-----------------------------------------------------------------------------
		#region Public API

		public void OnMentionSelected(IDPair pair)
		{
			ExecuteMethod(nameof(OnMentionSelected), () =>
			{
				_mention.OnMentionItemSelected(pair);
			});
		}

		/// <summary>
		/// The first call creates the adapter over ViewModel.Data and jumps to the last row, then
		/// jumps to the route's target remark if it is present. For example, with 20 rows and the
		/// target at index 5, the selection goes to 19 and then to 5; if the target is missing,
		/// FindIndex returns -1 and the last row stays selected. Later calls only refresh the
		/// adapter and leave the scroll position alone.
		/// </summary>
		public void BindData(bool live_data, List<Remark> data)
		{
			ExecuteMethodOnMainThread(nameof(BindData), () =>
			{
				var async = false;

				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<Remark>(this, this, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
					lvData.SetSelection(ViewModel.Data.Count - 1);
					lvData.ClearChoices();
					async = true;
				}
				else
				{
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}

				if (async)
				{
					if (Route.TargetRemarkID != null)
					{
						var scroll = ViewModel.Data.FindIndex(x => x.remark_id == Route.TargetRemarkID.Value);
						if (scroll > -1)
						{
							lvData.SetSelection(scroll);
							lvData.ClearChoices();
							async = false;
						}
					}
				}
			});
		}

		/// <summary>
		/// The adapter is created or refreshed the same way as in BindData. The list then scrolls
		/// to the row just before ViewModel.RecentPreviousIndex when that index is positive; for
		/// example, an index of 10 selects row 9, while 0 leaves the position unchanged.
		/// </summary>
		public void AddData(List<Remark> data)
		{
			ExecuteMethodOnMainThread(nameof(AddData), () => 
			{
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<Remark>(this, this, ViewModel.Data, CellCreate, CellGetType);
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
					lvData.SetSelection(ViewModel.RecentPreviousIndex - 1);
					lvData.ClearChoices();
				}
			});
		}

		/// <summary>
		/// Mirrors the view model's refresh state on the pull-to-refresh spinner.
		/// </summary>
		public void OnDataRefreshing(bool refreshing)
		{
			ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () => 
			{
				srlRefresh.Refreshing = refreshing;
			});
		}

		public void OnDataGettingMore(bool gettingMore)
		{

		}

		/// <summary>
		/// The "load_previous", "no_data" and "detail" tokens map to their own cells, and every
		/// other remark gets a text cell. The target remark's cell receives highlight colors, a
		/// pair of the focus green parsed from hex and white. Route.TargetRemarkID is then nulled,
		/// so cells created later for the same remark are not highlighted again.
		/// </summary>
		private CoreCell<Remark> CellCreate(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			return ExecuteFunction(nameof(CellCreate), () =>
			{
				var item = ViewModel.Data[position];

				switch (item.ui_token)
				{
					case "load_previous":
						return new CellRemarkLoad();

					case "no_data":
						return new CellRemarkNoData();

					case "detail":
						return new CellRemarkBulletinShim();

					default:
						var cell = new CellRemarkText();
						
						if (Route.TargetRemarkID != null && item.remark_id == Route.TargetRemarkID)
						{
							cell.HighlightColors = new Tuple<Android.Graphics.Color, Android.Graphics.Color>(CoreAssumptions.COLOR_FocusGreen.ConvertHexToColor(), Android.Graphics.Color.White);
							Route.TargetRemarkID = null;
						}
						else
						{
							cell.HighlightColors = null;
						}
						
						return cell;
						
				}
			});
		}

		/// <summary>
		/// Must return, for every ui_token, the type that CellCreate builds for it; the two
		/// switches have to change together.
		/// </summary>
		private Type CellGetType(int position)
		{
			return ExecuteFunction(nameof(CellGetType), () =>
			{
				var item = ViewModel.Data[position];

				switch (item.ui_token)
				{
					case "load_previous":
						return typeof(CellRemarkLoad);

					case "no_data":
						return typeof(CellRemarkNoData);

					case "detail":
						return typeof(CellRemarkBulletinShim);

					default:
						return typeof(CellRemarkText);
				}
			});
		}

		/// <summary>
		/// The mention list has a single row type, so every position gets a CellMention.
		/// </summary>
		private CoreCell<IDPair> MentionCellCreate(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			return ExecuteFunction(nameof(MentionCellCreate), () =>
			{
				return new CellMention();
			});
		}

		private Type MentionCellGetType(int position)
		{
			return ExecuteFunction(nameof(MentionCellGetType), () =>
			{
				return typeof(CellMention);
			});
		}

		/// <summary>
		/// Resizes the mention list by 35 per suggestion; for example, 4 items pass size_mod 140.
		/// </summary>
		private void OnListBinding(List<IDPair> items)
		{
			ExecuteMethod(nameof(OnListBinding), () =>
			{
				lvMention.SetLinearLayoutSize(this, size_mod: items.Count * 35);
			});
		}

		public void AddTextToComment(string text)
		{
			ExecuteMethod(nameof(AddTextToComment), () =>
			{
				var existing = txtComment.Text;

				if (!string.IsNullOrEmpty(existing) && existing.Trim().EndsWith(text))
				{
					// This is most likely the guid which IS A DUP
					return;
				}

				if (!string.IsNullOrEmpty(existing))
				{
					if (!existing.EndsWith(" ") && !existing.EndsWith("\n"))
					{
						text = " " + text;
					}
				}
				text += " ";
				txtComment.Text += text;
				txtComment.SetSelection(txtComment.Text.Length);
			});
		}

		/// <summary>
		/// After the server confirms the deletion, the remark is removed from ViewModel.Data and
		/// the adapter is refreshed on the main thread, with a success message shown for 2200 ms. A
		/// failed result or an exception shows an error for 1500 ms, and the list is left as it
		/// was.
		/// </summary>
		public void DeleteRemark(Remark item)
		{
			ExecuteMethodAsync(nameof(DeleteRemark), async () =>
			{
				try
				{
					HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.General_Deleting, "Deleting.."));

					var result = await Container.TalrolioApp.RemarkDeleteAsync(item.faction_id, item.remark_id);
					if (result.IsSuccess())
					{
						HUD.Dismiss();

						ExecuteMethodOnMainThread(nameof(DeleteRemark), () => 
						{
							ViewModel.Data.Remove(item);

							ListAdapter.ReplaceData(ViewModel.Data);
							ListAdapter.NotifyDataSetChanged();

							HUD.ShowSuccessWithStatus(this, Container.TalrolioApp.GetLocalizedText(I18NToken.MediaDeleted, "Item Queued for deletion. It will disappear in a few moments."), 2200);
						});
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

		/// <summary>
		/// Fetches the editable form of the remark. Markdown remarks are edited from their payload,
		/// others from their plain text. The result opens EditTextActivity.
		/// </summary>
		public void EditRemark(Remark item)
		{
			ExecuteMethodAsync(nameof(EditRemark), async () =>
			{
				try
				{
					HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.General_Loading, "Loading.."));

					var result = await Container.TalrolioApp.RemarkGetForEditAsync(item.faction_id, item.remark_id);

					HUD.Dismiss();

					if (result.IsSuccess())
					{
						var text = result.item.payload;

						if (!result.item.is_markdown)
						{
							text = result.item.text;
						}

						var route = EditTextActivity.CreateRoute(EditTextActivity.RouteInfo.EditEntity.Remark, false, text, item);
						// The result returns through OnActivityResult with request code EditTextActivity.EDIT_REQUEST.
						this.StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo>(route, EditTextActivity.EDIT_REQUEST, animEnter: Resource.Animation.slide_in_from_right, animLeave: Resource.Animation.slide_to_the_left);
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
		
		/// <summary>
		/// Empty text stops with an error before the keyboard is hidden. On success the bulletin id
		/// is set as the content-changed result for the calling screen, the box is cleared and the
		/// list scrolls to its last row. Failures and exceptions both show the same
		/// unable-to-submit message; exceptions are also logged.
		/// </summary>
		protected void DoAddComment()
		{
			ExecuteMethodAsync(nameof(DoAddComment), async () =>
			{
				if (string.IsNullOrEmpty(txtComment.Text))
				{
					HUD.ShowErrorWithStatus(this, ViewModel.Text_General_MustProvideText, 1200);
					return;
				}

				HideKeyboard();

				try
				{
					HUD.Show(this, ViewModel.Text_General_Sending);
					var data = await ViewModel.CreateRemark(txtComment.Text);
					if (data.IsSuccess())
					{
						HUD.Dismiss();

						this.SetContentChangedResult(ViewModel.Bulletin.bulletin_id.ToString());

						txtComment.Text = string.Empty;

						lvData.SmoothScrollToPosition(ViewModel.Data.Count - 1);
					}
					else
					{
						HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
					}
				}
				catch (Exception ex)
				{

					LogError(ex, nameof(DoAddComment));

					HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
				}
			});
		}

		public void ClearNotificationIfNeeded()
		{
			ExecuteMethod(nameof(ClearNotificationIfNeeded), () =>
			{
			});
		}

		#endregion

		//--------------------------------------
		//	User Action Handlers
		//--------------------------------------
		#region Event Handlers

		private void btnClose_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(btnClose_Click), () =>
			{
				HideKeyboard();
				FinishWithAnimation();
			});
		}

		/// <summary>
		/// The Send button shares DoAddComment with the return key.
		/// </summary>
		private void btnComment_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(btnComment_Click), () =>
			{
				DoAddComment();
			});
		}

		/// <summary>
		/// The pull gesture asks the view model to reload; the spinner follows its state through
		/// OnDataRefreshing.
		/// </summary>
		private void RefreshLayout_RefreshRequested()
		{
			ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
			{
				ViewModel.DoRefreshData(true, false);
			});
		}

		#endregion
	}
}
