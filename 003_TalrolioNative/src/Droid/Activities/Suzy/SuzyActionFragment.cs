/*
 * Runs one Suzy mission screen. SetMission loads a mission into SuzyActionViewModel, and BindData
 * shows the panel for its first action: open-ended, multiple-choice, grid rank or grid scale. Each
 * panel has its own adapter, built on first use, whose cells are picked by ui_token. Submit
 * handlers validate through the view model and post the answer, then either bind the next action
 * it returns or leave through CloseSelf. Skip, preroll and survey-intro overlays sit on top, and
 * an unsupported action kind is skipped after a one-second delay. Offerwall must be set before
 * SetMission, because the view model is built from its SurveyManager.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.Text;
using Android.Widget;

using Talrolio.Droid;
using Talrolio.Native;
using Talrolio.Native.Droid;
using Talrolio.Native.Droid.Activities;
using Talrolio.Native.Droid.Cells.Suzy;
using Talrolio.Native.Droid.Controls;
using Talrolio.Native.Surveys;
using Talrolio.Native.ViewModel.Suzy;
using Talrolio.SDK;
using Talrolio.SDK.Models;

using Suzy.SDK.Models;

using static Android.Views.View;

namespace Talrolio.Native.Droid.Activities.Suzy
{
	/// <summary>
	/// Passes itself to SuzyActionViewModel through the ISuzyActionView interface it implements,
	/// and hands the base class its name string in the constructor.
	/// </summary>
	public class SuzyActionFragment : BaseFragment, ISuzyActionView
	{
		//=====================================================================
		// Constructor
		//
		public SuzyActionFragment() : base("SuzyActionFragment")
		{
		}

		//=====================================================================
		// Controls
		//

		protected RelativeLayout			vwOverlay				{ get { return GetControl<RelativeLayout>(Resource.Id.vwOverlay); } }
		/// <summary>
		/// Each control property calls GetControl with its resource id on every read, so none may
		/// be used before the layout from OnCreateView exists. vwOverlay is shown while a submit or
		/// skip request is in flight, and lblOverlay holds its text.
		/// </summary>
		protected TextView					lblOverlay				{ get { return GetControl<TextView>(Resource.Id.lblOverlay); } }
		protected ProgressBar				aiSending				{ get { return GetControl<ProgressBar>(Resource.Id.aiSending); } }
		protected TextView					lblGRStart				{ get { return GetControl<TextView>(Resource.Id.lblGRStart); } }
		protected TextView					lblGREnd				{ get { return GetControl<TextView>(Resource.Id.lblGREnd); } }
		protected TextView					lblGRChooseName			{ get { return GetControl<TextView>(Resource.Id.lblGRChooseName); } }
		/// <summary>
		/// The grid of column choices for a grid rank row; PromptGridRank sets its column count,
		/// column width and adapter each time it opens.
		/// </summary>
		protected CoreGridView				clnGRChoose				{ get { return GetControl<CoreGridView>(Resource.Id.clnGRChoose); } }
		protected LinearLayout				vwGridRankChoose		{ get { return GetControl<LinearLayout>(Resource.Id.vwGridRankChoose); } }
		/// <summary>
		/// Tapping this area hides the chooser through CloseGridRankChoose without writing any
		/// value to the row.
		/// </summary>
		protected Android.Views.View		vwGridRankChooseDismiss	{ get { return GetControl<Android.Views.View>(Resource.Id.vwGridRankChooseDismiss); } }
		protected RelativeLayout			vwSurvey				{ get { return GetControl<RelativeLayout>(Resource.Id.vwSurvey); } }
		protected TextView					lblSurveyText			{ get { return GetControl<TextView>(Resource.Id.lblSurveyText); } }
		protected TextView					lblSurveyDescription	{ get { return GetControl<TextView>(Resource.Id.lblSurveyDescription); } }
		protected CoreButton				btnSurveyNext			{ get { return GetControl<CoreButton>(Resource.Id.btnSurveyNext); } }
		protected TextView					btnClose				{ get { return GetControl<TextView>(Resource.Id.btnClose); } }
		protected TextView					btnSkip					{ get { return GetControl<TextView>(Resource.Id.btnSkip); } }
		protected TextView					lblCredits				{ get { return GetControl<TextView>(Resource.Id.lblCredits); } }
		protected TextView					lblCreditValue			{ get { return GetControl<TextView>(Resource.Id.lblCreditValue); } }
		protected TextView					lblPrerollHeader		{ get { return GetControl<TextView>(Resource.Id.lblPrerollHeader); } }
		protected TextView					lblPrerollNotice		{ get { return GetControl<TextView>(Resource.Id.lblPrerollNotice); } }
		protected CoreButton				btnPrerollNext			{ get { return GetControl<CoreButton>(Resource.Id.btnPrerollNext); } }
		protected RelativeLayout			vwPreroll				{ get { return GetControl<RelativeLayout>(Resource.Id.vwPreroll); } }
		/// <summary>
		/// The skip confirmation panel. The four feedback buttons below record a
		/// SuzyFeedbackQuality through BindSkip before the user confirms.
		/// </summary>
		protected RelativeLayout			vwConfirmSkip			{ get { return GetControl<RelativeLayout>(Resource.Id.vwConfirmSkip); } }
		protected CoreButton				btnCancelSkip			{ get { return GetControl<CoreButton>(Resource.Id.btnCancelSkip); } }
		protected CoreButton				btnConfirmSkip			{ get { return GetControl<CoreButton>(Resource.Id.btnConfirmSkip); } }
		protected CoreButton				btnInappropriate		{ get { return GetControl<CoreButton>(Resource.Id.btnInappropriate); } }
		protected CoreButton				btnOffensive			{ get { return GetControl<CoreButton>(Resource.Id.btnOffensive); } }
		protected CoreButton				btnOther				{ get { return GetControl<CoreButton>(Resource.Id.btnOther); } }
		protected CoreButton				btnInvasive				{ get { return GetControl<CoreButton>(Resource.Id.btnInvasive); } }
		protected TextView					lblSkipQuestion			{ get { return GetControl<TextView>(Resource.Id.lblSkipQuestion); } }
		protected TextView					lblSkipWarning			{ get { return GetControl<TextView>(Resource.Id.lblSkipWarning); } }

		// ---
		protected LinearLayout				vwProgress				{ get { return GetControl<LinearLayout>(Resource.Id.vwProgress); } }
		/// <summary>
		/// Progress is shown only for Survey and Custom missions; BindData hides it for every other
		/// mission kind.
		/// </summary>
		protected TextView					lblProgress				{ get { return GetControl<TextView>(Resource.Id.lblProgress); } }

		// ---
		protected EditText					txtInput				{ get { return GetControl<EditText>(Resource.Id.txtInput); } }

		// ---
		protected LinearLayout				vwOpenEnded				{ get { return GetControl<LinearLayout>(Resource.Id.vwOpenEnded); } }
		/// <summary>
		/// The four answer panels. After a successful BindData exactly one is visible, and
		/// AutoSkipDelayed hides all four.
		/// </summary>
		protected LinearLayout				vwMultipleChoice		{ get { return GetControl<LinearLayout>(Resource.Id.vwMultipleChoice); } }
		protected LinearLayout				vwGridScale				{ get { return GetControl<LinearLayout>(Resource.Id.vwGridScale); } }
		protected LinearLayout				vwGridRank				{ get { return GetControl<LinearLayout>(Resource.Id.vwGridRank); } }
		protected ListView					lvMultipleChoice		{ get { return GetControl<ListView>(Resource.Id.lvMultipleChoice); } }
		protected ListView					lvOpenEnded				{ get { return GetControl<ListView>(Resource.Id.lvOpenEnded); } }
		protected ListView					lvGridScale				{ get { return GetControl<ListView>(Resource.Id.lvGridScale); } }
		protected ListView					lvGridRank				{ get { return GetControl<ListView>(Resource.Id.lvGridRank); } }
		/// <summary>
		/// The per-panel preroll buttons are hidden when the first action's preroll_kind is None,
		/// and all of them open ShowPrerollAsset.
		/// </summary>
		protected CoreButton				btnMCPreroll			{ get { return GetControl<CoreButton>(Resource.Id.btnMCPreroll); } }
		protected CoreButton				btnOEPreroll			{ get { return GetControl<CoreButton>(Resource.Id.btnOEPreroll); } }
		protected CoreButton				btnGSPreroll			{ get { return GetControl<CoreButton>(Resource.Id.btnGSPreroll); } }
		protected CoreButton				btnGRPreroll			{ get { return GetControl<CoreButton>(Resource.Id.btnGRPreroll); } }
		/// <summary>
		/// BindValidation recolors these submit buttons from ViewModel.ValidationError.
		/// </summary>
		protected CoreButton				btnMCSubmit				{ get { return GetControl<CoreButton>(Resource.Id.btnMCSubmit); } }
		protected CoreButton				btnOESubmit				{ get { return GetControl<CoreButton>(Resource.Id.btnOESubmit); } }
		protected CoreButton				btnGSSubmit				{ get { return GetControl<CoreButton>(Resource.Id.btnGSSubmit); } }
		protected CoreButton				btnGRSubmit				{ get { return GetControl<CoreButton>(Resource.Id.btnGRSubmit); } }

		//=====================================================================
		// Variables
		//
		private bool _viewLoaded = false;
		/// <summary>
		/// Created in OnViewCreated with the fragment's Context. PromptGridRank uses it to parse
		/// markdown, so it stays null until the view exists.
		/// </summary>
		private SuzyUtility _suzyUtility;
		/// <summary>
		/// Mission whose auto-skip was attempted before the view appeared. OnViewCreated schedules
		/// it again, and BindData clears it at the start of every bind.
		/// </summary>
		private MissionSlim _autoSkip;
		/// <summary>
		/// Becomes true at the end of OnViewCreated setup. AutoSkip checks it to decide whether to
		/// act now or store the mission in _autoSkip.
		/// </summary>
		private bool _hasAppeared = false;
		/// <summary>
		/// Set in PromptGridRank and read by GridRankChooseCreateCell, so the chooser cells get the
		/// height worked out when the chooser was last opened.
		/// </summary>
		private int _gridRankCellHeight = 0;

		/// <summary>
		/// One adapter per action kind. Each is built on the first bind of that kind and reused
		/// afterwards through ReplaceData and NotifyDataSetChanged.
		/// </summary>
		private CoreArrayAdapter<SuzyActionItem> _gridRankListAdapter;
		private CoreArrayAdapter<SuzyActionItem> _gridScaleListAdapter;
		private CoreArrayAdapter<SuzyActionItem> _multpleChoiceListAdapter;
		private CoreArrayAdapter<SuzyActionItem> _openEndedListAdapter;
		/// <summary>
		/// Unlike the list adapters, this one is replaced every time PromptGridRank runs.
		/// </summary>
		private CoreArrayAdapter<SuzyActionColumn> _gridRankChooseAdapter;

		/// <summary>
		/// The grid rank row the chooser was last opened for; SelectGridRank writes the picked
		/// column into it.
		/// </summary>
		private SuzyActionItem		_gridRankCurrent;

		/// <summary>
		/// Stays null until a feedback button is tapped, and PromptSkip resets it to null. Skip
		/// sends GetValueOrDefault, which is the enum's default value when nothing was picked.
		/// </summary>
		private SuzyFeedbackQuality?		_suzyFeedbackQuality;

		/// <summary>
		/// Request code for the preroll activities started in ShowPrerollAsset. OnActivityResult
		/// closes the preroll only when a result comes back with this code.
		/// </summary>
		private int _assetCode = 134;


		//=====================================================================
		// Properties
		//

		public SuzyOfferwallActivity Offerwall { get; set; }
		/// <summary>
		/// Reads through Offerwall, so it throws if Offerwall has not been assigned.
		/// </summary>
		public SurveyManager SurveyManager { get { return Offerwall.SurveyManager; } }

		/// <summary>
		/// May be assigned from outside. SetMission creates it only when it is still null.
		/// </summary>
		public SuzyActionViewModel ViewModel { get; set; }

		//=====================================================================
		// Fragment Overrides
		//
		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			return (ExecuteFunction(nameof(OnCreateView), () => 
			{
				// Inflates without a parent root, so the returned view carries no layout params
				// from the container.
				return inflater.Inflate(Resource.Layout.SuzyActionFragment, null);
			}));
		}

		public override void OnViewCreated(Android.Views.View view, Android.OS.Bundle savedInstanceState)
		{
			ExecuteMethod(nameof(OnViewCreated), () =>
			{
				base.OnViewCreated(view, savedInstanceState);

				// Created here rather than in the constructor because it needs a live Context.
				_suzyUtility = new SuzyUtility(Context);
				// Once this is true, later SetMission calls bind at once instead of setting
				// ShouldBind.
				_viewLoaded = true;

				// All overlays start hidden. BindData later decides whether the preroll and survey
				// intro panels are shown.
				vwOverlay.SetGone(true);
				vwGridRankChoose.SetGone(true);
				vwSurvey.SetGone(true);
				vwPreroll.SetGone(true);
				
				// Handlers are subscribed every time a view is created, and the panel code below
				// relies on them.
				vwGridRankChooseDismiss.Click += vwGridRankChooseDismiss_Click;
				btnSurveyNext.Click += btnSurveyNext_Click;
				btnSkip.Click += btnSkip_Click;
				btnClose.Click += btnClose_Click;
				btnConfirmSkip.Click += btnConfirmSkip_Click;
				btnCancelSkip.Click += btnCancelSkip_Click;

				btnInappropriate.Click += btnInappropriate_Click;
				btnOffensive.Click += btnOffensive_Click;
				btnOther.Click += btnOther_Click;
				btnInvasive.Click += btnInvasive_Click;

				// ---
				btnOEPreroll.Click += btnOEPreroll_Click;
				btnMCPreroll.Click += btnMCPreroll_Click;
				btnGSPreroll.Click += btnGSPreroll_Click;
				btnGRPreroll.Click += btnGRPreroll_Click;
				btnMCSubmit.Click += btnMCSubmit_Click;
				btnOESubmit.Click += btnOESubmit_Click;
				btnGSSubmit.Click += btnGSSubmit_Click;
				btnGRSubmit.Click += btnGRSubmit_Click;
				btnPrerollNext.Click += btnPrerollNext_Click;

				// ---
				txtInput.TextChanged += txtInput_TextChanged;
				txtInput.FocusChange += txtInput_FocusChange;
				
				// An auto-skip attempted before the view existed is scheduled again here. Its
				// one-second delay means AutoSkip runs after _hasAppeared is set below, so it acts
				// instead of deferring a second time.
				if (_autoSkip != null)
				{
					AutoSkipDelayed(_autoSkip);
				}

				_hasAppeared = true;

				// ShouldBind is true when SetMission ran before the view loaded, and this performs
				// that deferred bind.
				if (ViewModel.ShouldBind)
				{
					BindData(true, null);
				}
			});
		}

		public override void OnActivityResult(int requestCode, int resultCode, Android.Content.Intent data)
		{
			ExecuteMethod(nameof(OnActivityResult), () =>
			{
				base.OnActivityResult(requestCode, resultCode, data);

				// The result code and data are ignored, so returning from a preroll activity marks
				// the preroll as seen even if the user backed out.
				if (requestCode == _assetCode)
				{
					ClosePrerollAsset();
				}
			});
		}

		//=====================================================================
		// Mission Setup
		//

		public void SetMission(MissionSlim mission)
		{
			ExecuteMethod(nameof(SetMission), () =>
			{
				// The first call builds the view model from the Offerwall's SurveyManager, so
				// Offerwall must already be set.
				if (ViewModel == null)
				{
					ViewModel = new SuzyActionViewModel(this, Offerwall.SurveyManager);
				}
				ViewModel.SetMission(mission, true);

				// Without a loaded view the controls cannot be reached, so the bind is deferred
				// through ShouldBind until OnViewCreated.
				if (_viewLoaded)
				{
					BindData(true, null);
				}
				else
				{
					ViewModel.ShouldBind = true;
				}
			});
		}

		public void BindData(bool scrollToTop, Action completion)
		{
			ExecuteMethodOnMainThread(nameof(BindData), () =>
			{
				// Clearing ShouldBind stops a later OnViewCreated from binding again. Clearing
				// _autoSkip drops any pending deferred skip.
				ViewModel.ShouldBind = false;
				
				_autoSkip = null;

				// ---
				btnSkip.Text = ViewModel.Text_Skip;

				// For example, a mission worth 25 points shows "+25".
				lblCreditValue.Text = String.Format("+{0}", ViewModel.Mission.points);
				lblCredits.Text = ViewModel.Text_CreditsShort;

				lblOverlay.Text = ViewModel.Text_DonatingOrAnswering;

				// Cleared on every bind so text typed for a previous action does not carry over to
				// the next one.
				txtInput.Text = String.Empty;
				// Each supported kind builds or refreshes its adapter, scrolls to the top when
				// asked, shows its own panel and hides the other three. Its preroll button appears
				// only when preroll_kind is not None.
				switch (ViewModel.FirstAction.action_kind)
				{
					case ActionKind.Openended:
					{
						txtInput.Hint = ViewModel.FirstAction.open_ended.placeholder;
						// The adapter is created on the first bind; its cells come from
						// OpenEndedCellCreate and OpenEndedCellGetType, keyed by ui_token.
						if (_openEndedListAdapter == null)
						{
							_openEndedListAdapter = new CoreArrayAdapter<SuzyActionItem>(this, Activity, ViewModel.ActionItems, OpenEndedCellCreate, OpenEndedCellGetType);
							lvOpenEnded.Adapter = _openEndedListAdapter;
						}
						else
						{
							// Later binds swap in the new items and notify the list so it redraws.
							_openEndedListAdapter.ReplaceData(ViewModel.ActionItems);
							_openEndedListAdapter.NotifyDataSetChanged();
						}
						if (scrollToTop)
						{
							lvOpenEnded.SmoothScrollToPosition(0);
						}

						vwOpenEnded.SetGone(false);
						vwMultipleChoice.SetGone(true);
						vwGridScale.SetGone(true);
						vwGridRank.SetGone(true);

						btnOEPreroll.SetGone(ViewModel.FirstAction.preroll_kind == ActionStructurePrerollKind.None);
						break;
					}
					case ActionKind.Multiplechoice:
					{
						if (_multpleChoiceListAdapter == null)
						{
							_multpleChoiceListAdapter = new CoreArrayAdapter<SuzyActionItem>(this, Activity, ViewModel.ActionItems, MultipleChoiceCellCreate, MultipleChoiceCellGetType);
							lvMultipleChoice.Adapter = _multpleChoiceListAdapter;
						}
						else
						{
							_multpleChoiceListAdapter.ReplaceData(ViewModel.ActionItems);
							_multpleChoiceListAdapter.NotifyDataSetChanged();
						}
						if (scrollToTop)
						{
							lvMultipleChoice.SmoothScrollToPosition(0);
						}

						vwOpenEnded.SetGone(true);
						vwGridScale.SetGone(true);
						vwMultipleChoice.SetGone(false);
						vwGridRank.SetGone(true);

						btnMCPreroll.SetGone(ViewModel.FirstAction.preroll_kind == ActionStructurePrerollKind.None);
						break;
					}
					// Grid actions branch again on grid_kind; only Rank and Scale have panels.
					case ActionKind.Grid:
					{
						switch (ViewModel.FirstAction.grid.grid_kind)
						{
							case ActionStructureGridKind.Rank:
							{
								// The start and end labels are filled from the view model before
								// the rows are bound.
								lblGRStart.Text = ViewModel.GridRankStartText;
								lblGREnd.Text = ViewModel.GridRankEndText;
								if (_gridRankListAdapter == null)
								{
									_gridRankListAdapter = new CoreArrayAdapter<SuzyActionItem>(this, Activity, ViewModel.ActionItems, GridRankCellCreate, GridRankCellGetType);
									lvGridRank.Adapter = _gridRankListAdapter;
								}
								else
								{
									_gridRankListAdapter.ReplaceData(ViewModel.ActionItems);
									_gridRankListAdapter.NotifyDataSetChanged();
								}
								if (scrollToTop)
								{
									lvGridRank.SmoothScrollToPosition(0);
								}

								vwOpenEnded.SetGone(true);
								vwMultipleChoice.SetGone(true);
								vwGridScale.SetGone(true);
								vwGridRank.SetGone(false);

								btnGRPreroll.SetGone(ViewModel.FirstAction.preroll_kind == ActionStructurePrerollKind.None);
								break;
							}
							case ActionStructureGridKind.Scale:
							{
								if (_gridScaleListAdapter == null)
								{
									_gridScaleListAdapter = new CoreArrayAdapter<SuzyActionItem>(this, Activity, ViewModel.ActionItems, GridScaleCellCreate, GridScaleCellGetType);
									lvGridScale.Adapter = _gridScaleListAdapter;
								}
								else
								{
									_gridScaleListAdapter.ReplaceData(ViewModel.ActionItems);
									_gridScaleListAdapter.NotifyDataSetChanged();
								}
								if (scrollToTop)
								{
									lvGridScale.SmoothScrollToPosition(0);
								}

								vwOpenEnded.SetGone(true);
								vwMultipleChoice.SetGone(true);
								vwGridScale.SetGone(false);
								vwGridRank.SetGone(true);

								btnGSPreroll.SetGone(ViewModel.FirstAction.preroll_kind == ActionStructurePrerollKind.None);
								break;
							}
							// Any other grid kind is auto-skipped. The return skips the preroll,
							// progress and validation steps below, and completion is never
							// invoked.
							default:
							{
								AutoSkipDelayed(ViewModel.Mission);
								return;
							}
						}
						break;
					}
					// Any other action kind is handled the same way: auto-skip, then return
					// without calling completion.
					default:
					{
						AutoSkipDelayed(ViewModel.Mission);
						return;
					}
				}

				// Only Image and WebLink fill the preroll texts and show vwPreroll until
				// HasSeenPreroll is set. Any other kind leaves vwPreroll as it already was.
				switch (ViewModel.FirstAction.preroll_kind)
				{
					case ActionStructurePrerollKind.Image:
					{
						lblPrerollHeader.Text = ViewModel.Text_PrerollHeaderImage;
						lblPrerollNotice.Text = ViewModel.Text_PrerollNote;
						vwPreroll.SetGone(ViewModel.HasSeenPreroll);
						break;
					}
					case ActionStructurePrerollKind.WebLink:
					{
						lblPrerollHeader.Text = ViewModel.Text_PrerollHeaderLink;
						lblPrerollNotice.Text = ViewModel.Text_PrerollNote;
						vwPreroll.SetGone(ViewModel.HasSeenPreroll);
						break;
					}
				}

				// Progress and the intro panel apply only to Survey and Custom missions. For step
				// 3 of a mission with action_count 10, the values 3 and 10 are passed into
				// Text_X_Of_Y_Format.
				switch (ViewModel.Mission.mission_kind)
				{
					case MissionKind.Survey:
					case MissionKind.Custom:
					{
						lblProgress.Text = String.Format(ViewModel.Text_X_Of_Y_Format, ViewModel.StepNumber, ViewModel.Mission.action_count);
						vwProgress.SetGone(false);

						lblSurveyText.Text = ViewModel.Mission.mission_caption;
						lblSurveyDescription.Text = ViewModel.Mission.mission_description;

						// The intro stays visible until CloseSurveyIntro sets HasSeenSurvey, which
						// keeps it hidden on later binds.
						vwSurvey.SetGone(ViewModel.HasSeenSurvey);
						break;
					}
					default:
					{
						vwSurvey.SetGone(true);
						vwProgress.SetGone(true);
						break;
					}
				}

				// Submit colors are refreshed after the panels are bound, and then the optional
				// completion callback runs last.
				BindValidation();

				if (completion != null)
				{
					completion();
				}
			});
		}

		public void BindValidation()
		{
			ExecuteMethodOnMainThread(nameof(BindValidation), () =>
			{
				// All four submit buttons are recolored whichever panel is visible. A null or
				// empty ValidationError gives one color, and any message gives the other.
				if (String.IsNullOrEmpty(ViewModel.ValidationError))
				{
					btnMCSubmit.SetBackgroundColor(_ViewExtensions.ConvertHexToColor("#2F80EC"));
					btnOESubmit.SetBackgroundColor(_ViewExtensions.ConvertHexToColor("#2F80EC"));
					btnGSSubmit.SetBackgroundColor(_ViewExtensions.ConvertHexToColor("#2F80EC"));
					btnGRSubmit.SetBackgroundColor(_ViewExtensions.ConvertHexToColor("#2F80EC"));
				}
				else
				{
					btnMCSubmit.SetBackgroundColor(_ViewExtensions.ConvertHexToColor("#184785"));
					btnOESubmit.SetBackgroundColor(_ViewExtensions.ConvertHexToColor("#184785"));
					btnGSSubmit.SetBackgroundColor(_ViewExtensions.ConvertHexToColor("#184785"));
					btnGRSubmit.SetBackgroundColor(_ViewExtensions.ConvertHexToColor("#184785"));
				}
			});
		}

		//=====================================================================
		// Functions
		//

		public void SelectGridRank(SuzyActionColumn column)
		{
			ExecuteMethod(nameof(SelectGridRank), () =>
			{
				// Writes the tapped column onto the row captured by PromptGridRank, then hides the
				// chooser.
				ViewModel.SetGridRankValue(_gridRankCurrent, column, null);

				vwGridRankChoose.SetGone(true);
			});
		}

		public void PromptGridRank(SuzyActionItem item)
		{
			ExecuteMethod(nameof(PromptGridRank), () =>
			{
				// The markdown is parsed once at size 18 and cached in ui_text, so opening the
				// chooser again for the same row reuses it.
				if (item.ui_text == null)
				{
					item.ui_text = _suzyUtility.ParseMarkDown(18, item.grid_row.answer_text);
				}

				lblGRChooseName.TextFormatted = item.ui_text;
				_gridRankCurrent = item;

				// Sizes are worked out each time the chooser opens. For example, a converted
				// screen width of 360 minus a converted margin of 20, split over 4 columns, gives
				// (360 - 20) / 4 = 85 per column after integer division.
				_gridRankCellHeight = _ViewExtensions.ToDip(60, Context);
				int screenWidth = _ViewExtensions.ToDip(_ViewExtensions.GetScreenWidth(Context), Context);
				// GridRankColumns must not be empty, since its count is the divisor here.
				int columnWidth = (screenWidth - _ViewExtensions.ToDip(20, Context)) / ViewModel.GridRankColumns.Count;

				clnGRChoose.NumColumns = ViewModel.GridRankColumns.Count;
				clnGRChoose.SetColumnWidth(columnWidth);

				// A fresh adapter is built each time so the grid reflects the current
				// GridRankColumns.
				_gridRankChooseAdapter = new CoreArrayAdapter<SuzyActionColumn>(this, Activity, ViewModel.GridRankColumns, GridRankChooseCreateCell, GridRankChooseGetCellType);
				clnGRChoose.Adapter = _gridRankChooseAdapter;

				vwGridRankChoose.SetGone(false);
			});
		}

		//=====================================================================
		// List Handling
		//
		protected CoreCell<SuzyActionColumn> GridRankChooseCreateCell(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			return (ExecuteFunction<CoreCell<SuzyActionColumn>>("GridRankChooseCreateCell", () =>
			{
				// Cells take the grid's current column width and the height from PromptGridRank,
				// so PromptGridRank must run before the grid asks for cells.
				return new Cells.Suzy.SuzyCellGridRankValue(clnGRChoose.ColumnWidth, _gridRankCellHeight);
			}));
		}

		protected Type GridRankChooseGetCellType(int position)
		{
			// The chooser has only one cell kind, so every position reports the same type.
			return (ExecuteFunction<Type>("ValueGetCellType", () => 
			{
				return typeof(Cells.Suzy.SuzyCellGridRankValue);
			}));
		}

		// ---
		protected CoreCell<SuzyActionItem> GridRankCellCreate(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			return (ExecuteFunction<CoreCell<SuzyActionItem>>("GridRankCellCreate", () =>
			{
				// Maps the item's ui_token to a cell class, and any unknown token gets a spacer.
				// GridRankCellGetType must map each token to the same class, so change the two
				// together.
				var choiceItem = ViewModel.ActionItems[position];
				switch (choiceItem.ui_token)
				{
					case "gr_prompt":
						return new SuzyCellGridRankPrompt();
					case "gr_instruction":
						return new SuzyCellGridRankInstruction();
					case "gr_item":
						return new SuzyCellGridRankItem();
					case "gr_divider":
						return new SuzyCellGridRankDivider();
					default:
						return new SuzyCellGridRankSpacer();
				}
			}));
		}

		protected Type GridRankCellGetType(int position)
		{
			return (ExecuteFunction<Type>("GridRankCellGetType", () =>
			{
				// Mirrors GridRankCellCreate token by token, so the type reported for a position
				// matches the cell built for it.
				var choiceItem = ViewModel.ActionItems[position];
				switch (choiceItem.ui_token)
				{
					case "gr_prompt":
						return typeof(SuzyCellGridRankPrompt);
					case "gr_instruction":
						return typeof(SuzyCellGridRankInstruction);
					case "gr_item":
						return typeof(SuzyCellGridRankItem);
					case "gr_divider":
						return typeof(SuzyCellGridRankDivider);
					default:
						return typeof(SuzyCellGridRankSpacer);
				}
			}));
		}

		// ---
		protected CoreCell<SuzyActionItem> GridScaleCellCreate(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			return (ExecuteFunction<CoreCell<SuzyActionItem>>("GridScaleCellCreate", () =>
			{
				// Grid scale tokens map to their cells, and anything unrecognized becomes a
				// spacer; keep this in step with GridScaleCellGetType.
				var choiceItem = ViewModel.ActionItems[position];
				switch (choiceItem.ui_token)
				{
					case "gs_prompt":
						return new SuzyCellGridScalePrompt();
					case "gs_instruction":
						return new SuzyCellGridScaleInstruction();
					case "gs_item":
						return new SuzyCellGridScaleItem();
					default:
						return new SuzyCellGridScaleSpacer();
				}
			}));
		}

		protected Type GridScaleCellGetType(int position)
		{
			return (ExecuteFunction<Type>("GridScaleCellGetType", () =>
			{
				// Must stay in step with GridScaleCellCreate for every token.
				var choiceItem = ViewModel.ActionItems[position];
				switch (choiceItem.ui_token)
				{
					case "gs_prompt":
						return typeof(SuzyCellGridScalePrompt);
					case "gs_instruction":
						return typeof(SuzyCellGridScaleInstruction);
					case "gs_item":
						return typeof(SuzyCellGridScaleItem);
					default:
						return typeof(SuzyCellGridScaleSpacer);
				}
			}));
		}

		// ---
		protected CoreCell<SuzyActionItem> MultipleChoiceCellCreate(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			return (ExecuteFunction<CoreCell<SuzyActionItem>>("MultipleChoiceCellCreate", () =>
			{
				// Multiple-choice tokens, including the separate "other" option, map to their
				// cells, and unknown tokens become spacers; keep this in step with
				// MultipleChoiceCellGetType.
				var choiceItem = ViewModel.ActionItems[position];
				switch (choiceItem.ui_token)
				{
					case "mc_prompt":
						return new SuzyCellPrompt();
					case "mc_instruction":
						return new SuzyCellInstruction();
					case "mc_option":
						return new SuzyCellOption();
					case "mc_option_other":
						return new SuzyCellOptionOther();
					default:
						return new SuzyCellSpacer();
				}
			}));
		}

		protected Type MultipleChoiceCellGetType(int position)
		{
			return (ExecuteFunction<Type>("MultipleChoiceCellGetType", () =>
			{
				// Must stay in step with MultipleChoiceCellCreate for every token.
				var choiceItem = ViewModel.ActionItems[position];
				switch (choiceItem.ui_token)
				{
					case "mc_prompt":
						return typeof(SuzyCellPrompt);
					case "mc_instruction":
						return typeof(SuzyCellInstruction);
					case "mc_option":
						return typeof(SuzyCellOption);
					case "mc_option_other":
						return typeof(SuzyCellOptionOther);
					default:
						return typeof(SuzyCellSpacer);
				}
			}));
		}

		// ---
		protected CoreCell<SuzyActionItem> OpenEndedCellCreate(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			return (ExecuteFunction<CoreCell<SuzyActionItem>>("OpenEndedCellCreate", () =>
			{
				// Only the question token has its own cell; every other open-ended item renders as
				// a help cell.
				var choiceItem = ViewModel.ActionItems[position];
				switch (choiceItem.ui_token)
				{
					case "oe_question":
						return new SuzyCellQuestion();
					default:
						return new SuzyCellHelp();
				}
			}));
		}

		protected Type OpenEndedCellGetType(int position)
		{
			return (ExecuteFunction<Type>("OpenEndedCellGetType", () =>
			{
				// Must stay in step with OpenEndedCellCreate.
				var choiceItem = ViewModel.ActionItems[position];
				switch (choiceItem.ui_token)
				{
					case "oe_question":
						return typeof(SuzyCellQuestion);
					default:
						return typeof(SuzyCellHelp);
				}
			}));
		}

		//=====================================================================
		// Submission Handling
		//

		protected void SubmitMultipleChoice()
		{
			ExecuteMethodAsync(nameof(SubmitMultipleChoice), async () =>
			{
				// The keyboard is hidden first. A non-empty validation message shows an error and
				// returns before the overlay appears, so no request is sent.
				HideKeyboard();

				string validationMessage = ViewModel.ValidateMultipleChoice();
				if (!String.IsNullOrEmpty(validationMessage))
				{
					HUD.ShowErrorWithStatus(Context, validationMessage, 2000);
					return;
				}

				// The overlay covers the request, and each path below hides it again before
				// showing a new action, closing or reporting an error.
				vwOverlay.SetGone(false);
				try
				{
					var response = await ViewModel.SubmitMultipleChoice();
					if (response.IsSuccess())
					{
						// A non-null item is the next action, which is loaded into the view model
						// and bound scrolled to the top.
						if (response.item != null)
						{
							vwOverlay.SetGone(true);
							ViewModel.SetAction(response.item);
							BindData(true, null);
						}
						else
						{
							// A null item means the mission is finished. If the account is not
							// ready, EnsureSuzyAccount is awaited first, so CloseSelf's
							// AccountReady check runs after that attempt.
							if (!ViewModel.SurveyManager.AccountReady)
							{
								await ViewModel.SurveyManager.EnsureSuzyAccount(true);
							}
							vwOverlay.SetGone(true);
							CloseSelf();
						}
					}
					else
					{
						vwOverlay.SetGone(true);
						// A failed response shows its own message, or the fallback text when it
						// has none.
						HUD.ShowErrorWithStatus(Context, response.GetMessage("Error Processing Request"), 2000);
					}
				}
				catch (Exception ex)
				{
					// Any exception from the request or the account step hides the overlay and
					// shows the exception's message.
					vwOverlay.SetGone(true);
					HUD.ShowErrorWithStatus(Context, ex.Message, 2000);
				}
			});
		}

		protected void SubmitOpenEnded()
		{
			// Follows the same flow as SubmitMultipleChoice, using the open-ended validation and
			// submit calls.
			ExecuteMethodAsync(nameof(SubmitOpenEnded), async () =>
			{
				HideKeyboard();

				string validationMessage = ViewModel.ValidateOpenEnded();
				if (!String.IsNullOrEmpty(validationMessage))
				{
					HUD.ShowErrorWithStatus(Context, validationMessage, 2000);
					return;
				}

				vwOverlay.SetGone(false);
				try
				{
					var response = await ViewModel.SubmitOpenEnded();
					if (response.IsSuccess())
					{
						// The input is cleared only after a successful submit, so a failed attempt
						// keeps the typed text.
						txtInput.Text = String.Empty;
						if (response.item != null)
						{
							vwOverlay.SetGone(true);
							ViewModel.SetAction(response.item);
							BindData(true, null);
						}
						else
						{
							if (!ViewModel.SurveyManager.AccountReady)
							{
								await ViewModel.SurveyManager.EnsureSuzyAccount(true);
							}
							vwOverlay.SetGone(true);
							CloseSelf();
						}
					}
					else
					{
						vwOverlay.SetGone(true);
						HUD.ShowErrorWithStatus(Context, response.GetMessage("Error Processing Request"), 2000);
					}
				}
				catch (Exception ex)
				{
					vwOverlay.SetGone(true);
					HUD.ShowErrorWithStatus(Context, ex.Message, 2000);
				}
			});
		}

		protected void SubmitGridScale()
		{
			// Follows the same flow as SubmitMultipleChoice, using the grid scale validation and
			// submit calls.
			ExecuteMethodAsync(nameof(SubmitGridScale), async () =>
			{
				HideKeyboard();

				string validationMessage = ViewModel.ValidateGridScale();
				if (!String.IsNullOrEmpty(validationMessage))
				{
					HUD.ShowErrorWithStatus(Context, validationMessage, 2000);
					return;
				}

				vwOverlay.SetGone(false);
				try
				{
					var response = await ViewModel.SubmitGridScale();
					if (response.IsSuccess())
					{
						if (response.item != null)
						{
							vwOverlay.SetGone(true);
							ViewModel.SetAction(response.item);
							BindData(true, null);
						}
						else
						{
							if (!ViewModel.SurveyManager.AccountReady)
							{
								await ViewModel.SurveyManager.EnsureSuzyAccount(true);
							}
							vwOverlay.SetGone(true);
							CloseSelf();
						}
					}
					else
					{
						vwOverlay.SetGone(true);
						HUD.ShowErrorWithStatus(Context, response.GetMessage("Error Processing Request"), 2000);
					}
				}
				catch (Exception ex)
				{
					vwOverlay.SetGone(true);
					HUD.ShowErrorWithStatus(Context, ex.Message, 2000);
				}
			});
		}

		protected void SubmitGridRank()
		{
			// Follows the same flow as SubmitMultipleChoice, using the grid rank validation and
			// submit calls.
			ExecuteMethodAsync(nameof(SubmitGridRank), async () =>
			{
				HideKeyboard();

				string validationMessage = ViewModel.ValidateGridRank();
				if (!String.IsNullOrEmpty(validationMessage))
				{
					HUD.ShowErrorWithStatus(Context, validationMessage, 2000);
					return;
				}

				vwOverlay.SetGone(false);
				try
				{
					var response = await ViewModel.SubmitGridRank();
					if (response.IsSuccess())
					{
						if (response.item != null)
						{
							vwOverlay.SetGone(true);
							ViewModel.SetAction(response.item);
							BindData(true, null);
						}
						else
						{
							if (!ViewModel.SurveyManager.AccountReady)
							{
								await ViewModel.SurveyManager.EnsureSuzyAccount(true);
							} 
							vwOverlay.SetGone(true);
							CloseSelf();
						}
					}
					else
					{
						vwOverlay.SetGone(true);
						HUD.ShowErrorWithStatus(Context, response.GetMessage("Error Processing Request"), 2000);
					}
				}
				catch (Exception ex)
				{
					vwOverlay.SetGone(true);
					HUD.ShowErrorWithStatus(Context, ex.Message, 2000);
				}
			});
		}

		//=====================================================================
		// Form Management
		//
		protected void CloseSelf()
		{
			ExecuteMethod(nameof(CloseSelf), () =>
			{
				HideKeyboard();
				// Goes back to the mission list when the account is ready; otherwise it closes the
				// whole offerwall.
				if (Offerwall.SurveyManager.AccountReady)
				{
					Offerwall.ShowMissions();
				}
				else
				{
					Offerwall.CloseWall();
				}
			});
		}

		protected void CloseGridRankChoose()
		{
			ExecuteMethod(nameof(CloseGridRankChoose), () =>
			{
				vwGridRankChoose.SetGone(true);
			});
		}

		protected void CloseSurveyIntro()
		{
			ExecuteMethod(nameof(CloseSurveyIntro), () =>
			{
				// The flag lives on the view model, so later BindData calls for this mission keep
				// the intro hidden.
				ViewModel.HasSeenSurvey = true;
				vwSurvey.SetGone(true);
			});
		}

		protected void PromptSkip()
		{
			ExecuteMethod(nameof(PromptSkip), () =>
			{
				HideKeyboard();

				// Passing null clears any earlier feedback choice each time the dialog opens, and
				// also refreshes the button texts.
				BindSkip(null);
				vwConfirmSkip.SetGone(false);
			});
		}

		protected void CancelSkip()
		{
			ExecuteMethod(nameof(CancelSkip), () =>
			{
				vwConfirmSkip.SetGone(true);
			});
		}

		protected void Skip()
		{
			ExecuteMethodAsync(nameof(Skip), async () =>
			{
				// The confirm panel is hidden and the overlay shown before the request starts.
				vwConfirmSkip.SetGone(true);
				vwOverlay.SetGone(false);
				try
				{
					var response = await ViewModel.SkipResponse(_suzyFeedbackQuality.GetValueOrDefault());
					if (response.IsSuccess())
					{
						// Missions are refreshed before leaving, so the list shown by CloseSelf is
						// fetched after the skip.
						await Offerwall.SurveyManager.RefreshMissions(true);

						vwOverlay.SetGone(true);
						CloseSelf();
					}
					else
					{
						vwOverlay.SetGone(true);
						HUD.ShowErrorWithStatus(Context, response.GetMessage("Error Processing Request"), 2000);
					}
				}
				catch (Exception ex)
				{
					vwOverlay.SetGone(true);
					HUD.ShowErrorWithStatus(Context, ex.Message, 2000);
				}
			});
		}

		protected void BindSkip(SuzyFeedbackQuality? quality)
		{
			ExecuteMethod(nameof(BindSkip), () =>
			{
				_suzyFeedbackQuality = quality;
				// The selected reason's button gets the first color and every other button the
				// second. When quality is null, none of them is shown as selected.
				btnInappropriate.SetBackgroundColor(_ViewExtensions.ConvertHexToColor(_suzyFeedbackQuality == SuzyFeedbackQuality.Unrelated ? "#2F80EC" : "#EFF5FF"));
				btnOffensive.SetBackgroundColor(_ViewExtensions.ConvertHexToColor(_suzyFeedbackQuality == SuzyFeedbackQuality.Offensive ? "#2F80EC" : "#EFF5FF"));
				btnOther.SetBackgroundColor(_ViewExtensions.ConvertHexToColor(_suzyFeedbackQuality == SuzyFeedbackQuality.Other ? "#2F80EC" : "#EFF5FF"));
				btnInvasive.SetBackgroundColor(_ViewExtensions.ConvertHexToColor(_suzyFeedbackQuality == SuzyFeedbackQuality.Invasive ? "#2F80EC" : "#EFF5FF"));

				btnInappropriate.Text = ViewModel.Text_SkipInappropriate;
				btnOffensive.Text = ViewModel.Text_SkipOffensive;
				btnOther.Text = ViewModel.Text_SkipOther;
				btnInvasive.Text = ViewModel.Text_SkipInvasive;

				// ---
				btnCancelSkip.Text = ViewModel.Text_General_Cancel.ToLower();

				lblSkipQuestion.Text = ViewModel.Text_SkipHeader;
				lblSkipWarning.Text = ViewModel.Text_SkipPrompt;
			});
		}

		protected void ShowPrerollAsset()
		{
			ExecuteMethod(nameof(ShowPrerollAsset), () =>
			{
				// Nothing happens when there is no first action or its preroll_kind is neither
				// Image nor WebLink.
				if (ViewModel.FirstAction != null)
				{
					switch (ViewModel.FirstAction.preroll_kind)
					{
						case ActionStructurePrerollKind.Image:
						{
							// The image URL comes from the preroll's thumb data. When it is
							// missing or blank, an unable-to-load error is shown and nothing
							// opens.
							string url = String.Empty;
							var thumbData = _SuzyExtensions.GetThumbData(ViewModel.FirstAction.preroll);
							if (thumbData != null && !String.IsNullOrWhiteSpace(thumbData.url))
							{
								url = thumbData.url;
							}

							if (String.IsNullOrWhiteSpace(url))
							{
								HUD.ShowErrorWithStatus(Context, ViewModel.Text_General_UnableToLoad, 2000);
								break;
							}

							MediaDetailActivity.RouteInfo route = MediaDetailActivity.CreateRouteForUrlPhoto(ViewModel.FirstAction.preroll_instruction, url);

							// Started with _assetCode, so the result handled in OnActivityResult
							// marks the preroll as seen.
							this.StartActivityForResult<MediaDetailActivity, MediaDetailActivity.RouteInfo>(route, _assetCode, true, Resource.Animation.in_bottom, Resource.Animation.out_top);
							break;
						}
						case ActionStructurePrerollKind.WebLink:
						{
							// The web link is taken from preroll_body and normalized before it is
							// opened.
							string url = ViewModel.FirstAction.preroll_body;
							if (!String.IsNullOrWhiteSpace(url))
							{
								// The check lowers the case first, so both http and https links,
								// in any case, pass through unchanged.
								if (!url.ToLower().StartsWith("http"))
								{
									if (url.Contains("."))
									{
										url = String.Format("https://{0}", url.TrimStart(':').TrimStart('/'));
									}
									else
									{
										// A value with no scheme and no dot is treated as unusable
										// and cleared, which leads to the error below.
										url = String.Empty;
									}
								}
							}

							if (String.IsNullOrWhiteSpace(url))
							{
								HUD.ShowErrorWithStatus(Context, ViewModel.Text_General_UnableToLoad, 2000);
								break;
							}
							
							IDPair route = WebActivity.CreateRoute(url, ViewModel.FirstAction.preroll_instruction);

							// Also started with _assetCode, so closing the web view marks the
							// preroll as seen.
							this.StartActivityForResult<WebActivity, IDPair>(route, _assetCode, true, Resource.Animation.pull_up_sheet, Resource.Animation.out_top);
							break;
						}
					}
				}
			});
		}

		protected void ClosePrerollAsset()
		{
			ExecuteMethodOnMainThread(nameof(ClosePrerollAsset), () =>
			{
				// Recording this on the view model keeps vwPreroll hidden when BindData runs
				// again.
				ViewModel.HasSeenPreroll = true;
				vwPreroll.SetGone(true);
			});
		}

		// ---
		protected void AutoSkipDelayed(MissionSlim mission)
		{
			ExecuteMethod(nameof(AutoSkipDelayed), () =>
			{
				// All answer panels are hidden so nothing can be answered while the skip is
				// pending.
				vwOpenEnded.SetGone(true);
				vwMultipleChoice.SetGone(true);
				vwGridScale.SetGone(true);
				vwGridRank.SetGone(true);

				// Waits one second on a background task and then calls AutoSkip, which goes
				// through ExecuteMethodOnMainThread before touching views.
				Task.Run(async () =>
				{
					await Task.Delay(1000);

					AutoSkip(mission);
				});
			});
		}

		protected void AutoSkip(MissionSlim mission)
		{
			ExecuteMethodOnMainThread(nameof(AutoSkip), () =>
			{
				// Before the view has appeared, the mission is only stored; OnViewCreated
				// schedules it again.
				if (!_hasAppeared)
				{
					_autoSkip = mission;
				}
				else
				{
					_autoSkip = null;
					
					// Shows the not-supported toast, tells the view model to skip the mission,
					// hides the keyboard and returns to the mission list.
					HUD.ShowToast(Context, ViewModel.Text_NotSupported);
					ViewModel.AutoSkipMission(mission);
					HideKeyboard();
					Offerwall.ShowMissions();
				}
			});
		}

		//=====================================================================
		// Events
		//
		void vwGridRankChooseDismiss_Click(object sender, EventArgs e)
		{
			CloseGridRankChoose();
		}

		void txtInput_TextChanged(object sender, TextChangedEventArgs e)
		{
			ExecuteMethod("txtInput_TextChanging", () =>
			{
				// Each change is copied into the open-ended option's user_value when such an
				// option exists.
				string input = e.Text.ToString();
				if (ViewModel.OpenEndedOption != null)
				{
					ViewModel.OpenEndedOption.user_value = input;
				}
			});	
		}

		void txtInput_FocusChange(object sender, FocusChangeEventArgs e)
		{
			ExecuteMethod(nameof(txtInput_FocusChange), () =>
			{
				// On a focus change, the control's full current text is written to the open-ended
				// option.
				ViewModel.OpenEndedOption.user_value = txtInput.Text;
			});
		}

		void btnSurveyNext_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(btnSurveyNext_Click), () =>
			{
				CloseSurveyIntro();
			});
		}

		void btnSkip_Click(object sender, EventArgs e)
		{
			PromptSkip();
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			CloseSelf();
		}

		void btnCancelSkip_Click(object sender, EventArgs e)
		{
			CancelSkip();
		}

		void btnConfirmSkip_Click(object sender, EventArgs e)
		{
			Skip();
		}

		void btnInappropriate_Click(object sender, EventArgs e)
		{
			// The inappropriate button records the Unrelated feedback value.
			BindSkip(SuzyFeedbackQuality.Unrelated);
		}

		void btnInvasive_Click(object sender, EventArgs e)
		{
			BindSkip(SuzyFeedbackQuality.Invasive);
		}

		void btnOther_Click(object sender, EventArgs e)
		{
			BindSkip(SuzyFeedbackQuality.Other);
		}

		void btnOffensive_Click(object sender, EventArgs e)
		{
			BindSkip(SuzyFeedbackQuality.Offensive);
		}

		void btnOEPreroll_Click(object sender, EventArgs e)
		{
			// All four panel preroll buttons and btnPrerollNext open the same preroll asset for
			// the first action.
			ShowPrerollAsset();
		}

		void btnMCPreroll_Click(object sender, EventArgs e)
		{
			ShowPrerollAsset();
		}

		void btnGSPreroll_Click(object sender, EventArgs e)
		{
			ShowPrerollAsset();
		}

		void btnGRPreroll_Click(object sender, EventArgs e)
		{
			ShowPrerollAsset();
		}

		void btnPrerollNext_Click(object sender, EventArgs e)
		{
			ShowPrerollAsset();
		}

		void btnMCSubmit_Click(object sender, EventArgs e)
		{
			// Each submit button starts the async submit flow for its own panel.
			SubmitMultipleChoice();
		}

		void btnOESubmit_Click(object sender, EventArgs e)
		{
			SubmitOpenEnded();
		}

		void btnGRSubmit_Click(object sender, EventArgs e)
		{
			SubmitGridRank();
		}

		void btnGSSubmit_Click(object sender, EventArgs e)
		{
			SubmitGridScale();
		}

	}
}
