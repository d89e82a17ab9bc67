/*
 * Turns the current action of a survey mission into a flat list of display items, tracks what the
 * user selects or types, validates it, and submits or skips the response. SetMission picks the
 * action to show, either the first pending action or the mission's first_action. It then
 * dispatches on the action kind to a Prepare method, which builds the item list and fills the
 * kind-specific collections (MultipleChoiceOptions, OpenEndedOption, GridOptions, or
 * GridRankValues and GridRankColumns). Each user input arrives through a Toggle or Set method,
 * which changes those items, recomputes ValidationError and asks the view to rebind. The Submit
 * methods build an ActionResponseInput from the same collections and pass it to SubmitResponse,
 * which validates again, posts through TalrolioApp and updates the SurveyManager. SetMission must
 * run before any other method, because all of them read FirstAction and Mission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrolio.Native.Surveys;
using Talrolio.SDK;
using Newtonsoft.Json;
using Suzy.SDK.Models;
using Suzy.SDK.Models.Requests;

namespace Talrolio.Native.ViewModel.Suzy
{
    /// <summary>
    /// Holds the state of one displayed action. The display items in ActionItems and the
    /// kind-specific collections refer to the same SuzyActionItem objects, so a change made through
    /// one is seen through the other.
    /// </summary>
    public class SuzyActionViewModel : BaseViewModel
    {
        #region Bootstrap

        /// <summary>
        /// Instantiates a new instance of the <see cref="SuzyActionViewModel"/> class.
        /// </summary>
        /// <param name="view">The view to associate with this instance.</param>
        /// <param name="manager">The manager associated with the survey.</param>
        public SuzyActionViewModel(ISuzyActionView view, SurveyManager manager) : base(view, "SuzyActionViewModel")
        {
            // Kept so the selection methods can call BindData and BindValidation after each
            // change.
            this.ActionView = view;
            // Supplies faction_id for the network calls and receives mission removals and faction
            // updates.
            this.SurveyManager = manager;
        }

        #endregion

        #region Common Public Properties

        /// <summary>
        /// Placed in the result's detail by SubmitResponse when the server rejects a response and
        /// the mission is dropped. Together with the message, it lets a caller tell that case apart
        /// from a plain successful submit.
        /// </summary>
        public const string SKIP_REMOVE_DETAIL = "remove";

        #endregion

        #region Text Properties

        /// <summary>
        /// Each Text_ getter makes a fresh GetLocalizedText lookup with its token and English
        /// fallback on every read; nothing is cached in this class.
        /// </summary>
        public string Text_DonatingOrAnswering
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionDonatingOrAnswering, @"Answering..");
            }
        }

        public string Text_SomethingHappenedSkipping
        {
            get
            {
                // Returned as the message by SubmitResponse when the server rejects the response
                // and the mission is removed.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionSkippingDelete, @"Something weird happened with that one. We'll remove it from your board for now and investigate.");
            }
        }

        public string Text_SkipHeader
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionSkipHeader, @"Skip Question");
            }
        }

        public string Text_PrerollHeaderImage
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPrerollHeaderImage, @"Please take a look at the following image..");
            }
        }

        public string Text_PrerollHeaderLink
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPrerollHeaderLink, @"Please take a look at the following website..");
            }
        }

        public string Text_PrerollNote
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPrerollNote, @"We will ask you a question after viewing.");
            }
        }

        public string Text_MustProvideAnswer
        {
            get
            {
                // SetMission uses this as the starting ValidationError, so an action shows as
                // unanswered until the first input runs a validator.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionMustProvideAnswer, @"You must provide an answer");
            }
        }

        public string Text_NotSupported
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionNotSupported, @"Whoops! That item was removed at the last second.");
            }
        }

        public string Text_SkipPrompt
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionSkipPrompt, @"Please let us know why you are skipping so we can attempt to keep these types of questions from you in the future.");
            }
        }

        public string Text_SkipInappropriate
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SurveysSkipInappropriate, @"Inappropriate");
            }
        }

        public string Text_SkipInvasive
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SurveysSkipInvasive, @"Invasive");
            }
        }

        public string Text_SkipOffensive
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SurveysSkipOffensive, @"Offensive");
            }
        }

        public string Text_SkipOther
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SurveysSkipOther, @"Other");
            }
        }

        public string Text_Skip
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SurveysSkip, @"skip");
            }
        }

        public string Text_CreditsShort
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.CreditsShort, @"cr");
            }
        }

        public string Text_X_Of_Y_Format
        {
            get
            {
                // Takes two placeholders, {0} and {1}, in that order.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionXofY, @"{0} of {1}");
            }
        }

        public string Text_Prompt_One
        {
            get
            {
                // GenerateInstructionMarkdown places this between the prefix and the singular
                // suffix; the double asterisks mark bold markdown.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptOne, @"**one**");
            }
        }

        public string Text_PromptPrefix_Select
        {
            get
            {
                // The first word of every instruction that GenerateInstructionMarkdown builds.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptPrefix_Select, @"Select");
            }
        }

        public string Text_PromptSuffix_Answer
        {
            get
            {
                // The singular suffix, used only in the "exactly one" instruction.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptSuffix_Answer, @"answer");
            }
        }

        public string Text_PromptSuffix_Answers
        {
            get
            {
                // The plural suffix, used in every instruction that allows more than one answer.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptSuffix_Answers, @"answers");
            }
        }

        public string Text_PromptMinOfFormat
        {
            get
            {
                // {0} receives min_choices in GenerateInstructionMarkdown.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptMinOfFormat, @"**a minimum of {0}**");
            }
        }

        public string Text_PromptMaxOfFormat
        {
            get
            {
                // {0} receives max_choices in GenerateInstructionMarkdown.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptMaxOfFormat, @"**a maximum of {0}**");
            }
        }

        public string Text_DefaultPlaceholder
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionsDefaultPlaceholder, @"Type your answer here...");
            }
        }

        public string Text_MultipleChoice_MustSelect
        {
            get
            {
                // ValidateMultipleChoice returns this when no option is selected at all.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptMCMustSelect, @"You must provide at least one answer.");
            }
        }

        public string Text_MultipleChoice_AtLeastFormat
        {
            get
            {
                // {0} receives min_choices. ValidateMultipleChoice returns this only when no
                // "none" option is among the selections.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptMCAtLeastFormat, @"You must provide at least {0} answer(s).");
            }
        }

        public string Text_MultipleChoice_AtMostFormat
        {
            get
            {
                // {0} receives max_choices in ValidateMultipleChoice.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptMCAtMostFormat, @"You must provide at least most {0} answers.");
            }
        }

        public string Text_MultipleChoice_MustProvideOther
        {
            get
            {
                // Returned when a selected "other" option has null or empty text.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptMCMustProvideOther, @"You must provide your hand written response.");
            }
        }

        public string Text_MultipleChoice_OtherTooShortFormat
        {
            get
            {
                // {0} receives MIN_OTHER_LENGTH.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptMCOtherTooShortFormat, @"Your response must be at least {0} characters.");
            }
        }

        public string Text_MultipleChoice_OtherTooLongFormat
        {
            get
            {
                // {0} receives MAX_OTHER_LENGTH.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionPromptMCOtherTooLongFormat, @"Your response must be at less than {0} characters.");
            }
        }

        public string Text_GridScale_MustSelect
        {
            get
            {
                // ValidateGridScale returns this when any row has no chosen column.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionGridScaleMustSelect, @"You must provide an answer for all items.");
            }
        }

        public string Text_GridScale_PleaseRankItems
        {
            get
            {
                // PrepareGridScale uses this as the markdown of the GS_INSTRUCTION item.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionGridScalePleaseRankItems, @"Please **rate** each of the following");
            }
        }

        public string Text_GridRank_MustSelect
        {
            get
            {
                // ValidateGridRank returns this for an unranked row and also for columns left
                // unused.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionGridRankMustSelect, @"You must provide an answer for all items.");
            }
        }

        public string Text_GridRank_PleaseRankItems
        {
            get
            {
                // PrepareGridRank uses this as the markdown of the GR_INSTRUCTION item.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionGridRankPleaseRankItems, @"Please **rank** each of the following");
            }
        }



        public string Text_OpenEnd_ResponseRequired
        {
            get
            {
                // Returned for null, empty or whitespace-only text.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionOpenEndRequired, @"You must provide a response");
            }
        }

        public string Text_OpenEnd_TooShort
        {
            get
            {
                // Returned when the length is below open_ended.min_characters.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionOpenEndTooShort, @"You must provide more text for this item.");
            }
        }

        public string Text_OpenEnd_TooLong
        {
            get
            {
                // Returned when the length is above max_characters, which PrepareOpenEnded sets to
                // 300 when it was 0.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionOpenEndTooLong, @"You must provide less text for this item.");
            }
        }

        public string Text_InvalidEmail
        {
            get
            {
                // The four messages from here on are returned by ValidateOpenEnded for the
                // open_ended.validation type of the same name.
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionInvalidEmail, @"You must provide a valid Email.");
            }
        }

        public string Text_InvalidInteger
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionInvalidInteger, @"You must provide a valid whole number.");
            }
        }

        public string Text_InvalidNumber
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionInvalidNumber, @"You must provide a valid number.");
            }
        }

        public string Text_InvalidPhoneNumber
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.SuzyActionGridRankXXXMustBeUnique, @"You must provide a valid number.");
            }
        }

        #endregion

        #region Protected Action Constants

        /// <summary>
        /// Values of ui_token that tag each display item by role. The prefix groups them by action
        /// kind: MC multiple choice, OE open ended, GS grid scale, GR grid rank.
        /// </summary>
        public const string MC_PROMPT = "mc_prompt";
        public const string MC_INSTRUCTION = "mc_instruction";
        public const string MC_OPTION = "mc_option";
        public const string MC_OPTION_OTHER = "mc_option_other";
        public const string MC_SPACER = "mc_spacer";

        /// <summary>
        /// OE_HELP is added only when open_ended.help_text is not empty.
        /// </summary>
        public const string OE_QUESTION = "oe_question";
        public const string OE_HELP = "oe_help";

        public const string GS_PROMPT = "gs_prompt";
        public const string GS_INSTRUCTION = "gs_instruction";
        public const string GS_ITEM = "gs_item";
        public const string GS_SPACER = "gs_spacer";

        /// <summary>
        /// ValidateGridRank picks row items by GR_ITEM. GR_DIVIDER marks the two labelled items
        /// that GenerateGridRankValues places around the ranked rows.
        /// </summary>
        public const string GR_PROMPT = "gr_prompt";
        public const string GR_INSTRUCTION = "gr_instruction";
        public const string GR_ITEM = "gr_item";
        public const string GR_DIVIDER = "gr_divider";
        public const string GR_SPACER = "gr_spacer";

        #endregion

        #region Protected Constants - Expected option lengths

        /// <summary>
        /// Inclusive length bounds on the text of an "other" option: 3 characters pass and 2 fail;
        /// 200 pass and 201 fail.
        /// </summary>
        public const int MIN_OTHER_LENGTH = 3;
        public const int MAX_OTHER_LENGTH = 200;

        #endregion

        #region Protected Properties - SurveyManager Service Instance

        /// <summary>
        /// The surveys service.
        /// </summary>
        public SurveyManager SurveyManager { get; set; }

        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        /// <value>The view.</value>
        public ISuzyActionView ActionView { get; set; }

        /// <summary>
        /// Gets or sets the mission.
        /// </summary>
        public MissionSlim Mission { get; protected set; }

        /// <summary>
        /// The first action to display.
        /// </summary>
        public ActionSlim FirstAction { get; protected set; }

        /// <summary>
        /// Gets or sets the step number.
        /// </summary>
        public int StepNumber { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether [should bind].
        /// </summary>
        /// <value><c>true</c> if [should bind]; otherwise, <c>false</c>.</value>
        public bool ShouldBind { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>The start time.</value>
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// Gets or sets the action items.
        /// </summary>
        public List<SuzyActionItem> ActionItems { get; set; }

        /// <summary>
        /// Gets or sets the validation error.
        /// </summary>
        public string ValidationError { get; set; }

        /// <summary>
        /// Gets or sets the has touched flag to ensure not validating before items have been clicked.
        /// </summary>
        /// <value>The has touched.</value>
        public bool HasTouched { get; set; }

        #endregion

        #region Protected Properties - Key Action Items

        /// <summary>
        /// Gets or sets the grid options.
        /// </summary>
        public List<SuzyActionItem> GridOptions { get; set; }

        /// <summary>
        /// Gets or sets the grid rank values.
        /// </summary>
        public List<SuzyActionItem> GridRankValues { get; set; }

        /// <summary>
        /// The location of rank items in the list showing grid rank items
        /// </summary>
        public int GridRankValuesIndex { get; set; }

        /// <summary>
        /// Gets or sets the grid rank start text.
        /// </summary>
        public string GridRankStartText { get; set; }

        /// <summary>
        /// Gets or sets the grid rank end text.
        /// </summary>
        public string GridRankEndText { get; set; }

        /// <summary>
        /// Gets or sets the grid rank columns.
        /// </summary>
        public List<SuzyActionColumn> GridRankColumns { get; set; }

        /// <summary>
        /// Gets or sets the multiple choice options.
        /// </summary>
        public List<SuzyActionItem> MultipleChoiceOptions { get; set; }

        /// <summary>
        /// Gets or sets the open ended option.
        /// </summary>
        public SuzyActionItem OpenEndedOption { get; set; }

        #endregion

        #region Protected Properties - Monadic properties

        /// <summary>
        /// The  monadic variant.
        /// </summary>
        public Guid? MonadicVariantID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has seen preroll.
        /// </summary>
        /// <value><c>true</c> if this instance has seen preroll; otherwise, <c>false</c>.</value>
        public bool HasSeenPreroll { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has seen a survey.
        /// </summary>
        /// <value><c>true</c> if this instance has seen survey; otherwise, <c>false</c>.</value>
        public bool HasSeenSurvey { get; set; }

        #endregion


        #region Internal Methods - Bootstrap

        /// <summary>
        /// Sets the mission.
        /// </summary>
        /// <param name="mission">The mission.</param>
        /// <param name="reset">if set to <c>true</c> [reset].</param>
        public void SetMission(MissionSlim mission, bool reset = true)
        {
            // Resets per-action state, finds the action to show, builds its display items and
            // marks the view for binding. With reset false, as SetAction passes, MonadicVariantID
            // and HasSeenSurvey are kept.
            this.ExecuteMethod("SetMission", () =>
            {
                //
                // Reset flags and data
                //
                this.Mission = mission;
                // With HasTouched false again, the new action starts as not yet interacted with,
                // even though ValidationError is set to a message below.
                this.HasTouched = false;
                this.HasSeenPreroll = false;
                // SubmitResponse sends this as started_utc, so the measured answer time starts
                // when the action is set.
                this.StartTime = DateTime.UtcNow;

                //
                // This flag is to prevent MC reset on expand
                //
                if (reset)
                {
                    // Only a full reset clears the variant. The two Prepare methods for multiple
                    // choice and open ended still assign a fresh random variant whenever the
                    // mission has_monadic and variants exist, whatever the reset flag.
                    this.MonadicVariantID = null;
                    this.HasSeenSurvey = false;
                }

                //
                // Find the pending action
                //
                if (this.Mission.pending_phases == null || this.Mission.pending_phases.Count == 0)
                {
                    // A mission without pending phases is shown from its first_action and always
                    // counts as step 1.
                    this.StepNumber = 1;
                    this.FirstAction = mission.first_action;
                }
                else
                {
                    // The first step of the first pending phase gives the default step number, and
                    // its first pending action becomes the displayed action.
                    var step = this.Mission.pending_phases[0].pending_steps[0];
                    this.StepNumber = step.priority;
                    this.FirstAction = step.pending_actions.FirstOrDefault();

                    //
                    // Use the pending action steps instead
                    // 
                    if (this.FirstAction.step_priority > 0)
                    {
                        // A positive step_priority on the action overrides the step's priority.
                        // For example, step priority 2 with action step_priority 5 gives
                        // StepNumber 5, while step_priority 0 keeps 2.
                        this.StepNumber = this.FirstAction.step_priority;
                    }
                }

                //
                // Prepare items
                //
                var actionItems = new List<SuzyActionItem>();
                // Each Prepare method also sets the collection its kind's validator and submitter
                // read. An action kind, or a grid kind, not matched here leaves actionItems empty.
                switch (this.FirstAction.action_kind)
                {
                    case ActionKind.Multiplechoice:
                        {
                            actionItems = this.PrepareMultipleChoice();
                        }
                        break;

                    case ActionKind.Openended:
                        {
                            actionItems = this.PrepareOpenEnded();
                        }
                        break;

                    case ActionKind.Grid:
                        {
                            switch (this.FirstAction.grid.grid_kind)
                            {
                                case ActionStructureGridKind.Rank:
                                    {
                                        actionItems = this.PrepareGridRank();
                                    }
                                    break;

                                case ActionStructureGridKind.Scale:
                                    {
                                        actionItems = this.PrepareGridScale();
                                    }
                                    break;
                            }
                        }
                        break;
                }

                // The whole list is replaced. SetGridRankValue later edits this list in place,
                // around GridRankValuesIndex.
                this.ActionItems = actionItems;
                // Set after preparation, so submit stays blocked in the view's eyes until an input
                // runs the kind's validator and replaces this message.
                this.ValidationError = this.Text_MustProvideAnswer;
                // This class only ever sets the flag to true.
                this.ShouldBind = true;
            });
        }

        /// <summary>
        /// Sets the action to preview within the UI.
        /// </summary>
        /// <param name="action">The action.</param>
        public void SetAction(ActionSlim action)
        {
            // Shows a given action by building a test copy of the current mission that points at
            // that action, then running SetMission on the copy without a reset. Afterwards Mission
            // refers to the copy.
            this.ExecuteMethod("ShowAction", () =>
            {
                // The JSON round trip creates new objects, so replacing pending_phases or
                // first_action below does not touch the mission object held before.
                var json = JsonConvert.SerializeObject(this.Mission);
                var testMission = JsonConvert.DeserializeObject<MissionSlim>(json);

                // Tease missions are read from first_action, because SetMission falls back to
                // first_action when pending_phases is null. Every other kind gets one phase with
                // one step holding only this action, so SetMission's pending branch selects it.
                if (this.Mission.mission_kind == MissionKind.Tease)
                {
                    testMission.pending_phases = null;
                    testMission.first_action = action;
                }
                else
                {
                    testMission.pending_phases = new List<PhaseSlim>
                    {
                        new PhaseSlim
                        {
                            pending_steps = new List<StepSlim>
                            {
                                new StepSlim
                                {
                                    pending_actions = new List<ActionSlim>
                                    {
                                        action
                                    }
                                }
                            }
                        }
                    };
                }

                // reset false keeps the current monadic variant and HasSeenSurvey across the
                // preview.
                this.SetMission(testMission, false);
            });
        }

        #endregion

        #region Public Methods - Updating selection

        /// <summary>
        /// Toggles the multiple choice selection.
        /// </summary>
        /// <param name="item">The item.</param>
        public void ToggleMultipleChoiceSelection(SuzyActionItem item, Action completion)
        {
            // Flips one option and, when it becomes selected, applies the limit on number of
            // choices and the rule that a "none" option excludes all others. The choice is then
            // validated and the view rebound. Deselecting skips all constraints.
            this.ExecuteMethod(nameof(ToggleMultipleChoiceSelection), () =>
            {
                //
                // Hold values
                //
                var multipleChoice = this.FirstAction.multiple_choice;

                //
                // Set Selection
                //
                item.is_selected = !item.is_selected;

                //
                // Handle Constraints
                //
                if (item.is_selected)
                {
                    // Selection time orders the selections, so the oldest is dropped first when
                    // the limit is exceeded.
                    item.selected_utc = DateTime.UtcNow;

                    // Max Choices (Max definition)
                    if (multipleChoice.max_choices > 0)
                    {
                        // Example with max_choices 2: A is selected at t1, B at t2, then C. The
                        // ordered list is A, B, C and the overflow is 1, so A is deselected.
                        // Because PrepareMultipleChoice turns 0 into 1, a single-choice question
                        // acts like a radio button and the previous pick is dropped.
                        var selectedOptions = this.MultipleChoiceOptions.Where(x => x.is_selected).OrderBy(x => x.selected_utc).ToList();
                        var overFlow = selectedOptions.Count - multipleChoice.max_choices;

                        if (overFlow > 0)
                        {
                            for (var i = 0; i < overFlow; i++)
                            {
                                selectedOptions[i].is_selected = false;
                            }
                        }
                    }

                    // Clear others if none is selected
                    if (item.option.is_none)
                    {
                        // Selecting a "none" option clears every other selection, including any
                        // "other" option.
                        var otherSelections = this.MultipleChoiceOptions.Where(x => x.is_selected && x != item).ToList();
                        foreach (var otherItem in otherSelections)
                        {
                            otherItem.is_selected = false;
                        }
                    }
                    else
                    {
                        // Else, set none as deselected
                        var otherSelections = this.MultipleChoiceOptions.Where(x => x.option.is_none && x != item).ToList();
                        // Selecting any regular option clears all "none" options, so "none" and
                        // real answers never stay selected together.
                        foreach (var otherItem in otherSelections)
                        {
                            otherItem.is_selected = false;
                        }
                    }
                }

                //
                // Validate
                //
                this.ValidationError = this.ValidateMultipleChoice();
                // Set after validating, so the view may now show the message computed on the line
                // above.
                this.HasTouched = true;

                //
                // Rebind and call validation
                //
                this.ActionView.BindData(false, completion);
                // The list is rebound first, so the validation display reflects the new selection
                // state. The completion callback is passed on to the view.
                this.ActionView.BindValidation();
            });
        }

        /// <summary>
        /// Sets the open ended value from an input.
        /// </summary>
        /// <param name="item">The item.</param>
        public void SetOpenEndedValue(SuzyActionItem item, Action completion)
        {
            // Copies the typed text from the given item onto OpenEndedOption, the item
            // PrepareOpenEnded created, then validates. Only BindValidation is called here; the
            // item list is not rebound.
            this.ExecuteMethod(nameof(SetOpenEndedValue), () =>
            {
                //
                // Hold values
                //
                var openEnded = this.FirstAction.open_ended;

                //
                // Set value
                //
                this.OpenEndedOption.user_value = item.user_value;

                //
                // Validate
                //
                this.ValidationError = this.ValidateOpenEnded();
                this.HasTouched = true;

                //
                // Call validation
                //
                this.ActionView.BindValidation();
            });
        }

        /// <summary>
        /// Sets the value of a grid scale value.
        /// </summary>
        /// <param name="item">The item.</param>
        public void SetGridScaleValue(SuzyActionItem actionItem, SuzyActionColumn targetColumn, Action completion = null)
        {
            // Chooses one column for one grid scale row, like a radio button. user_value holds the
            // chosen column's answer_id as text, and ValidateGridScale reads that value.
            this.ExecuteMethod(nameof(SetGridScaleValue), () =>
            {
                //
                // Hold values
                //
                var grid = this.FirstAction.grid;

                //
                // Select the column
                //
                actionItem.user_value = string.Empty;
                // user_value was emptied just before. If targetColumn is not one of this row's
                // columns, every column ends up cleared and the row stays unanswered.
                foreach (var column in actionItem.columns)
                {
                    if (column == targetColumn)
                    {
                        column.is_selected = true;
                        // Each row owns its own column objects (see PrepareGridScale), so this
                        // does not affect other rows.
                        actionItem.user_value = column.gridItem.answer_id.ToString();
                    }
                    else
                    {
                        column.is_selected = false;
                    }
                }

                //
                // Validate
                //
                this.ValidationError = this.ValidateGridScale();
                // Every row is checked again, not only the one just changed.
                this.HasTouched = true;

                //
                // Rebind and call validation
                //
                this.ActionView.BindData(false, completion);
                this.ActionView.BindValidation();
            });
        }

        /// <summary>
        /// Sets the value of the grid rank.
        /// </summary>
        /// <param name="actionItem">The item.</param>
        /// <param name="column">The column.</param>
        public void SetGridRankValue(SuzyActionItem actionItem, SuzyActionColumn targetColumn, Action completion)
        {
            // Gives a row a rank column and rebuilds the ranked section of ActionItems. Each
            // column ends up held by at most one row: the row's old column is released, and any
            // row that already held the target column loses it.
            this.ExecuteMethod(nameof(SetGridRankValue), () =>
            {
                //
                // Hold values
                //
                var grid = this.FirstAction.grid;

                //
                // Deselect column for action
                //
                if (actionItem.user_column != null)
                {
                    // Frees the row's previous rank before it takes the new one.
                    actionItem.user_column.is_selected = false;
                }

                //
                // Find the action that matches the target column, and purge
                //
                var matchingAction = this.GridRankValues.FirstOrDefault(x => x.user_column == targetColumn);
                if (matchingAction != null)
                {
                    // The row that held this rank returns to the unranked rows when the list is
                    // regenerated.
                    matchingAction.user_column = null;
                }

                //
                // Set column a target for placement in list
                //
                targetColumn.is_selected = true;
                // The column is shared with GridRankColumns, so its is_selected is seen by every
                // row.
                actionItem.user_column = targetColumn;

                //
                // Generate the new list of items
                //
                var newValues = this.GenerateGridRankValues();
                // GenerateGridRankValues, called just above, reads the old GridRankValues to find
                // the ranked rows. That is why GridRankValues is replaced only afterwards. Each
                // old item, dividers included, is then removed from ActionItems by reference.
                foreach (var value in GridRankValues)
                {
                    this.ActionItems.Remove(value);
                }

                // Inserting in reverse at a fixed index keeps the order. With index 2 and new
                // values D1, X, D2, Y: Y goes in, then D2 before it, then X, then D1, giving D1,
                // X, D2, Y starting at position 2.
                for (var i = newValues.Count - 1; i >= 0; i--)
                {
                    this.ActionItems.Insert(this.GridRankValuesIndex, newValues[i]);
                }

                // Later calls must see the new list, both to regenerate from it and to remove it
                // from ActionItems.
                this.GridRankValues = newValues;

                //
                // Validate
                //
                this.ValidationError = this.ValidateGridRank();
                this.HasTouched = true;

                //
                // Rebind and call validation
                //
                this.ActionView.BindData(false, completion);
                // BindData runs before BindValidation, so the validation display matches the
                // rebuilt list.
                this.ActionView.BindValidation();
            });
        }

        #endregion

        #region Public Methods - Submission

        /// <summary>
        /// Submits the multiple choice response actoin.
        /// </summary>
        /// <returns>The multiple choice.</returns>
        public Task<ItemResult<ActionSlim, Talrolio.SDK.Models.SuzyAccountFaction>> SubmitMultipleChoice()
        {
            // Sends the answer_id of every selected option. The returned task is the one
            // SubmitResponse produces, so validation happens there.
            return this.ExecuteFunction(nameof(SubmitMultipleChoice), () =>
            {
                //
                // Build response
                //
                var actionResponse = new ActionResponseInput
                {
                    action_id = this.FirstAction.action_id,
                    answer_ids = this.MultipleChoiceOptions.Where(x => x.is_selected).Select(x => x.option.answer_id).ToArray()
                };

                // Only the first selected "other" option supplies text, used as both the value and
                // the display of the response.
                var otherItem = this.MultipleChoiceOptions.FirstOrDefault(x => x.is_selected && x.option.is_other);
                if (otherItem != null)
                {
                    actionResponse.response_value = otherItem.user_value;
                    actionResponse.response_display = otherItem.user_value;
                }

                //
                // Request next action
                //
                return this.SubmitResponse(actionResponse);
            });
        }

        /// <summary>
        /// Submits the open ended response action.
        /// </summary>
        /// <returns>The open ended.</returns>
        public Task<ItemResult<ActionSlim, Talrolio.SDK.Models.SuzyAccountFaction>> SubmitOpenEnded()
        {
            // Sends the single answer_id defined on open_ended together with the typed text as
            // value and display.
            return this.ExecuteFunction(nameof(SubmitOpenEnded), () =>
            {
                //
                // Build response
                //
                var actionResponse = new ActionResponseInput
                {
                    action_id = this.FirstAction.action_id,
                    answer_id = this.FirstAction.open_ended.answer_id,
                    response_value = this.OpenEndedOption.user_value,
                    response_display = this.OpenEndedOption.user_value
                };

                //
                // Request Srvey
                //
                return this.SubmitResponse(actionResponse);
            });
        }

        /// <summary>
        /// Submits the grid scale response action.
        /// </summary>
        /// <returns>The grid scale.</returns>
        public Task<ItemResult<ActionSlim, Talrolio.SDK.Models.SuzyAccountFaction>> SubmitGridScale()
        {
            // Builds one row and column answer pair per grid scale row that has a selected column.
            return this.ExecuteFunction(nameof(SubmitGridScale), () =>
            {
                var pairs = new List<ActionResponseAnswerPair>();
                foreach (var actionItem in this.GridOptions)
                {
                    // A row with no selected column is skipped. SubmitResponse rejects such a
                    // state anyway, through ValidateGridScale, before anything is sent.
                    var action = actionItem.columns.FirstOrDefault(x => x.is_selected)?.gridItem;
                    if (action == null)
                    {
                        continue;
                    }

                    pairs.Add(new ActionResponseAnswerPair
                    {
                        answer_id_column = action.answer_id,
                        answer_id_row = actionItem.grid_row.answer_id
                    });
                }

                //
                // Build response
                //
                var actionResponse = new ActionResponseInput
                {
                    action_id = this.FirstAction.action_id,
                    answer_pairs = pairs.ToArray()
                };

                //
                // Request action
                //
                return this.SubmitResponse(actionResponse);
            });
        }

        /// <summary>
        /// Submits the grid scale response action.
        /// </summary>
        /// <returns>The grid scale.</returns>
        public Task<ItemResult<ActionSlim, Talrolio.SDK.Models.SuzyAccountFaction>> SubmitGridRank()
        {
            // Builds one row and column answer pair for each ranked row.
            return this.ExecuteFunction(nameof(SubmitGridRank), () =>
            {
                var pairs = new List<ActionResponseAnswerPair>();
                foreach (var actionItem in this.GridRankValues)
                {
                    // GridRankValues also holds divider items and unranked rows. None of them has
                    // a user_column, so this check leaves them out.
                    if (actionItem.user_column == null)
                    {
                        continue;
                    }

                    pairs.Add(new ActionResponseAnswerPair
                    {
                        answer_id_column = actionItem.user_column.gridItem.answer_id,
                        answer_id_row = actionItem.grid_row.answer_id
                    });
                }

                //
                // Build response
                //
                var actionResponse = new ActionResponseInput
                {
                    action_id = this.FirstAction.action_id,
                    answer_pairs = pairs.ToArray()
                };

                //
                // Request action
                //
                return this.SubmitResponse(actionResponse);
            });
        }

        /// <summary>
        /// Submits the response for the current action.
        /// </summary>
        /// <param name="actionResponse">The action response.</param>
        /// <returns>Task&lt;ItemResult&lt;ActionSlim&gt;&gt;.</returns>
        public Task<ItemResult<ActionSlim, Talrolio.SDK.Models.SuzyAccountFaction>> SubmitResponse(ActionResponseInput actionResponse)
        {
            // Funnel for all four submit methods. It validates again by action kind; on a message
            // it returns an unsuccessful result without contacting the server. Otherwise it posts
            // the response with feedback and timing and updates the SurveyManager from the
            // outcome.
            return this.ExecuteFunctionAsync(nameof(SubmitResponse), async () =>
            {
                //
                // Do basic validation
                //
                var validationMessage = string.Empty;
                // Same dispatch as in SetMission, so the validator always matches the items that
                // were prepared. An unmatched kind leaves the message empty and submits.
                switch (this.FirstAction.action_kind)
                {
                    case ActionKind.Multiplechoice:
                        {
                            validationMessage = this.ValidateMultipleChoice();
                        }
                        break;

                    case ActionKind.Openended:
                        {
                            validationMessage = this.ValidateOpenEnded();
                        }
                        break;

                    case ActionKind.Grid:
                        {
                            switch (this.FirstAction.grid.grid_kind)
                            {
                                case ActionStructureGridKind.Rank:
                                    {
                                        validationMessage = this.ValidateGridRank();
                                    }
                                    break;

                                case ActionStructureGridKind.Scale:
                                    {
                                        validationMessage = this.ValidateGridScale();
                                    }
                                    break;
                            }
                        }
                        break;
                }

                //
                // Submit response
                //
                if (!string.IsNullOrEmpty(validationMessage))
                {
                    // Nothing is sent. The message is the first rule the current input breaks.
                    return new ItemResult<ActionSlim, Talrolio.SDK.Models.SuzyAccountFaction>
                    {
                        success = false,
                        message = validationMessage
                    };
                }
                else
                {
                    // Null unless a monadic variant was chosen during preparation.
                    actionResponse.monadic_variant_id = this.MonadicVariantID;

                    // Feedback is always intent Custom with quality Acceptable. started_utc comes
                    // from SetMission and ended_utc is the time of submission.
                    var input = new Talrolio.SDK.Models.Requests.SuzyRespondInput
                    {
                        feedback = new Talrolio.SDK.Models.Requests.SuzyFeedback
                        {
                            action_id = this.FirstAction.action_id,
                            mission_id = this.Mission.mission_id,
                            intent = Talrolio.SDK.Models.SuzyFeedbackIntent.Custom,
                            quality = Talrolio.SDK.Models.SuzyFeedbackQuality.Acceptable
                        },
                        response = actionResponse,
                        started_utc = this.StartTime,
                        ended_utc = DateTime.UtcNow
                    };

                    var response = await TalrolioApp.SurveysSubmitResponse(this.SurveyManager.faction_id, input);
                    if (response.meta != null)
                    {
                        // Any returned faction replaces the manager's copy, whether or not the
                        // call succeeded.
                        this.SurveyManager.ReplaceSuzyAccountFaction(response.meta);
                    }

                    // Success with no item means the mission has no next action. The mission is
                    // removed, and the account is refreshed unless its status is ReterminedOut.
                    // Success with an item is returned unchanged at the end.
                    if (response.IsSuccess())
                    {
                        //
                        // Handling "no-more" missions and no next action
                        //
                        if (response.item == null)
                        {
                            this.SurveyManager.RemoveMission(this.Mission.mission_id);

                            if (this.SurveyManager.SuzyAccount.suzy_account_status != SDK.Models.SuzyAccountStatus.ReterminedOut)
                            {
                                //
                                // Refresh
                                //
                                await this.SurveyManager.EnsureSuzyAccount(true);
                            }
                        }
                    }
                    else
                    {
                        //
                        // Get out of this action with this response
                        // Remove the mission from the list and notify the user.
                        //
                        this.SurveyManager.RemoveMission(this.Mission.mission_id);

                        // A rejected response is reported to the caller as success true with no
                        // next item. The message is the "something happened" text and detail is
                        // SKIP_REMOVE_DETAIL; the mission was removed just above.
                        return new ItemResult<ActionSlim, Talrolio.SDK.Models.SuzyAccountFaction>
                        {
                            success = true,
                            message = this.Text_SomethingHappenedSkipping,
                            item = null,
                            detail = SKIP_REMOVE_DETAIL
                        };
                    }

                    //
                    // Reset view
                    //
                    return response;
                }
            });
        }

        /// <summary>
        /// Removes the current mission and submits a bad content skip for it.
        /// </summary>
        public Task AutoSkipMission(MissionSlim mission)
        {
            // Removes the mission currently set on this view model from the manager. It then sends
            // a skip with quality Unsupported for the current action and returns the skip task.
            return this.ExecuteFunction(nameof(AutoSkipMission), () =>
            {
                //
                // Remove it
                //
                this.SurveyManager.RemoveMission(this.Mission.mission_id);

                //
                // Send a bad skip
                //
                return this.SkipResponse(Talrolio.SDK.Models.SuzyFeedbackQuality.Unsupported);
            });
        }

       

        /// <summary>
        /// Submits a skip response, dependent upon reason.
        /// </summary>
        /// <returns>The response.</returns>
        public Task<Talrolio.SDK.ActionResult> SkipResponse(Talrolio.SDK.Models.SuzyFeedbackQuality quality)
        {
            // Sends only the action_id with the given quality and intent Custom. No answers or
            // timestamps are sent, and the mission list is left unchanged. The result of
            // TalrolioApp is returned as is.
            return this.ExecuteFunctionAsync(nameof(SkipResponse), async () =>
            {
                //
                // Submit request
                //
                var input = new Talrolio.SDK.Models.Requests.SuzyRespondInput
                {
                    feedback = new Talrolio.SDK.Models.Requests.SuzyFeedback
                    {
                        action_id = this.FirstAction.action_id,
                        mission_id = this.Mission.mission_id,
                        intent = Talrolio.SDK.Models.SuzyFeedbackIntent.Custom,
                        quality = quality
                    },
                    response = new ActionResponseInput
                    {
                        action_id = this.FirstAction.action_id
                    }
                };

                //
                // Request Survey
                //
                var response = await TalrolioApp.SurveysSkipResponse(this.SurveyManager.faction_id, input);

                //
                // Return info
                //
                return response;
            });
        }

        #endregion

        #region Protected Methods - Prepare Data

        /// <summary>
        /// Prepares the multiple choice response action.
        /// </summary>
        protected List<SuzyActionItem> PrepareMultipleChoice()
        {
            // Builds the multiple choice display items and changes FirstAction.multiple_choice in
            // place: its limits, its option order and, for monadic missions, its question. The
            // order is prompt, instruction, options, then one or two spacers. The option items
            // also become MultipleChoiceOptions.
            return this.ExecuteFunction(nameof(PrepareMultipleChoice), () =>
            {
                //
                // Items
                //
                var items = new List<SuzyActionItem>();

                //
                // Hold the main container
                //
                var multipleChoice = this.FirstAction.multiple_choice;

                //
                // Force constraints
                //
                if (multipleChoice.min_choices == 0)
                {
                    // A value of 0 is treated as unset. With min and max both 0, they become 1 and
                    // 1, and the instruction reads "Select **one** answer".
                    multipleChoice.min_choices = 1;
                }

                if (multipleChoice.max_choices == 0)
                {
                    multipleChoice.max_choices = 1;
                }

                //
                // Sorting Logic
                //
                if (multipleChoice.randomize)
                {
                    // Random order when requested; otherwise ascending priority.
                    multipleChoice.options = CoreUtility.ShuffleFisherYates(multipleChoice.options);
                }
                else
                {
                    multipleChoice.options = multipleChoice.options.OrderBy(x => x.priority).ToList();
                }

                // Normalize the "None" options by deferring them until the end
                var deleteOptions = multipleChoice.options.Where(x => x.is_none).ToList();
                // Moves "none" options to the end, keeping their relative order; the "other" pass
                // below then moves "other" options after them. For example, None, A, Other, B
                // becomes A, Other, B, None, and then A, B, None, Other.
                foreach (var item in deleteOptions)
                {
                    multipleChoice.options.Remove(item);
                }

                foreach (var item in deleteOptions)
                {
                    multipleChoice.options.Add(item);
                }

                // Normalize the "Other" options by defering them as well
                deleteOptions = multipleChoice.options.Where(x => x.is_other).ToList();
                foreach (var item in deleteOptions)
                {
                    multipleChoice.options.Remove(item);
                }

                foreach (var item in deleteOptions)
                {
                    multipleChoice.options.Add(item);
                }

                //
                // Monadic change on the two specific path oes
                //
                if (this.Mission.has_monadic)
                {
                    // For monadic missions with variants, one variant is picked at random. Its id
                    // is kept for submission, its question replaces the original, and its preroll
                    // fields replace the action's preroll unless the variant's preroll kind is
                    // None.
                    if (multipleChoice.variants != null && multipleChoice.variants.Length > 0)
                    {
                        var variant = multipleChoice.variants.GetRandom();
                        this.MonadicVariantID = variant.monadic_variant_id;

                        //
                        // Ignore the original question and use the variant
                        //
                        multipleChoice.question = variant.question;

                        //
                        // Set the preroll from the variant
                        //
                        if (variant.preroll_kind != ActionStructurePrerollKind.None)
                        {
                            this.FirstAction.preroll = variant.preroll;
                            this.FirstAction.preroll_body = variant.preroll_body;
                            this.FirstAction.preroll_kind = variant.preroll_kind;
                            this.FirstAction.preroll_title = variant.preroll_title;
                            this.FirstAction.preroll_instruction = variant.preroll_instruction;
                        }
                    }
                }

                //
                // Question
                //
                items.Add(new SuzyActionItem
                {
                    ui_token = SuzyActionViewModel.MC_PROMPT,
                    multipleChoice = multipleChoice,
                });

                //
                // Instruction Markdown
                //
                items.Add(new SuzyActionItem
                {
                    ui_token = SuzyActionViewModel.MC_INSTRUCTION,
                    multipleChoice = multipleChoice,
                    ui_markdown = this.GenerateInstructionMarkdown(multipleChoice)
                });

                //
                // Options
                //
                var multipleChoiceOptions = new List<SuzyActionItem>();
                // The same item objects go into the display list and into MultipleChoiceOptions.
                // Selection made on a displayed item is therefore what validation and submission
                // read.
                foreach (var option in multipleChoice.options)
                {
                    //
                    // Handle "other choice" and normal responses
                    //
                    SuzyActionItem item = null;
                    if (option.is_other)
                    {
                        item = new SuzyActionItem
                        {
                            ui_token = SuzyActionViewModel.MC_OPTION_OTHER,
                            multipleChoice = multipleChoice,
                            option = option
                        };
                    }
                    else
                    {
                        item = new SuzyActionItem
                        {
                            ui_token = SuzyActionViewModel.MC_OPTION,
                            multipleChoice = multipleChoice,
                            option = option
                        };
                    }
                    // This starting timestamp is replaced when the option is selected; only
                    // selection order matters afterwards.
                    item.selected_utc = DateTime.UtcNow;

                    //
                    // Add to collections
                    //
                    items.Add(item);
                    multipleChoiceOptions.Add(item);
                }

                //
                // Bottom spacer
                //
                items.Add(new SuzyActionItem
                {
                    ui_token = SuzyActionViewModel.MC_SPACER,
                    multipleChoice = multipleChoice
                });

                //
                // Space out multiple choice so it is not right on top of the completion button
                //
                if (multipleChoice.include_other)
                {
                    // A second spacer is added only when include_other is set.
                    items.Add(new SuzyActionItem
                    {
                        ui_token = SuzyActionViewModel.MC_SPACER,
                        multipleChoice = multipleChoice
                    });
                }

                //
                // Finalize Reference
                //
                this.MultipleChoiceOptions = multipleChoiceOptions;

                return items;
            });
        }

        /// <summary>
        /// Prepares the open ended response action.
        /// </summary>
        protected List<SuzyActionItem> PrepareOpenEnded()
        {
            // Builds one OE_QUESTION item, plus OE_HELP when there is help text. Before that it
            // fills in defaults on FirstAction.open_ended and applies a monadic variant the same
            // way as for multiple choice.
            return this.ExecuteFunction(nameof(PrepareOpenEnded), () =>
            {
                //
                // Items
                //
                var items = new List<SuzyActionItem>();

                //
                // Hold the main container
                //
                var openEnded = this.FirstAction.open_ended;

                //
                // Force constraints
                //
                if (openEnded.max_characters == 0)
                {
                    // 0 means no maximum was given, so 300 characters is used. min_characters is
                    // left as is; 0 adds no minimum beyond the non-blank check.
                    openEnded.max_characters = 300;
                }

                //
                // Default entry text
                //
                if (string.IsNullOrEmpty(openEnded.placeholder))
                {
                    // Null or empty placeholders fall back to the localized default hint.
                    openEnded.placeholder = this.Text_DefaultPlaceholder;
                }

                //
                // Monadic change on the two specific path oes
                //
                if (this.Mission.has_monadic)
                {
                    if (openEnded.variants != null && openEnded.variants.Length > 0)
                    {
                        var variant = openEnded.variants.GetRandom();
                        this.MonadicVariantID = variant.monadic_variant_id;

                        //
                        // Ignore the original question and use the variant
                        //
                        openEnded.question = variant.question;

                        //
                        // Set the preroll from the variant
                        //
                        if (variant.preroll_kind != ActionStructurePrerollKind.None)
                        {
                            this.FirstAction.preroll = variant.preroll;
                            this.FirstAction.preroll_body = variant.preroll_body;
                            this.FirstAction.preroll_kind = variant.preroll_kind;
                            this.FirstAction.preroll_title = variant.preroll_title;
                            this.FirstAction.preroll_instruction = variant.preroll_instruction;
                        }
                    }
                }

                //
                // Question
                //
                var option = new SuzyActionItem
                {
                    ui_token = SuzyActionViewModel.OE_QUESTION,
                    openEnded = openEnded,
                };
                // This item is also OpenEndedOption. Its user_value holds the text that
                // SetOpenEndedValue stores and ValidateOpenEnded checks.
                this.OpenEndedOption = option;
                items.Add(option);

                if (!string.IsNullOrEmpty(openEnded.help_text))
                {
                    items.Add(new SuzyActionItem
                    {
                        ui_token = SuzyActionViewModel.OE_HELP,
                        openEnded = openEnded,
                    });
                }

                return items;
            });
        }

        /// <summary>
        /// Prepares the grid scale response action.
        /// </summary>
        protected List<SuzyActionItem> PrepareGridScale()
        {
            // Builds prompt, instruction, one GS_ITEM per row and a spacer for a grid scale. The
            // row items become GridOptions, which validation and submission iterate.
            return this.ExecuteFunction(nameof(PrepareGridScale), () =>
            {
                //
                // Items
                //
                var items = new List<SuzyActionItem>();

                //
                // Hold the main container
                //
                var grid = this.FirstAction.grid;

                //
                // Sorting Logic
                //
                if (grid.randomize)
                {
                    // Rows are shuffled or ordered by priority, as options are for multiple
                    // choice; the column order is never changed.
                    grid.rows = CoreUtility.ShuffleFisherYates(grid.rows);
                }
                else
                {
                    grid.rows = grid.rows.OrderBy(x => x.priority).ToList();
                }

                //
                // Question
                //
                items.Add(new SuzyActionItem
                {
                    ui_token = GS_PROMPT,
                    grid = grid,
                });

                items.Add(new SuzyActionItem
                {
                    ui_token = GS_INSTRUCTION,
                    grid = grid,
                    ui_markdown = this.Text_GridScale_PleaseRankItems
                });

                //
                // Iterate
                //
                var columnItems = new List<SuzyActionItem>();
                // Each row gets new SuzyActionColumn objects wrapping the shared grid columns.
                // Selection state is therefore per row, while gridItem still gives the column's
                // answer_id.
                foreach (var actionItem in grid.rows)
                {
                    //
                    // Create instace
                    //
                    var gridItem = new SuzyActionItem
                    {
                        ui_token = GS_ITEM,
                        grid = grid,
                        ui_markdown = string.Format("**{0}**", actionItem.answer_text),
                        grid_row = actionItem,
                        columns = grid.columns.Select(x => new SuzyActionColumn { gridItem = x }).ToList()
                    };

                    //
                    // This is a legacy and is very specifically for the RND "LEAN v2.0" grid scale. 
                    // Two columns only each row, and it needs the description to stretch so we irregularly provide this info to the view.
                    //
                    if (grid.columns?.Count > 0)
                    {
                        // The text of the first and last column goes on each row as left and right
                        // labels. With a single column only ui_left is set.
                        gridItem.ui_left = grid.columns[0].ui_text;
                    }

                    if (grid.columns?.Count > 1)
                    {
                        gridItem.ui_right = grid.columns[grid.columns.Count - 1].ui_text;
                    }

                    items.Add(gridItem);
                    columnItems.Add(gridItem);
                }

                // Bottom spacer
                items.Add(new SuzyActionItem
                {
                    ui_token = GS_SPACER,
                    grid = grid
                });

                //
                // Finalize Reference
                //
                this.GridOptions = columnItems;

                return items;
            });
        }

        /// <summary>
        /// Builds the grid rank display: prompt, instruction, the regenerated rank section starting
        /// at GridRankValuesIndex, and a spacer. It also creates the shared rank columns that
        /// SetGridRankValue assigns and ValidateGridRank counts.
        /// </summary>
        protected List<SuzyActionItem> PrepareGridRank()
        {
            //
            // The fist placement of a dynamically generated items
            //
            return this.ExecuteFunction(nameof(PrepareGridRank), () =>
            {
                //
                // Items
                //
                var items = new List<SuzyActionItem>();

                //
                // Hold the main container
                //
                var grid = this.FirstAction.grid;

                //
                // Sorting Logic
                //
                if (grid.randomize)
                {
                    // Row order set here is the order unranked rows keep in every later
                    // regeneration.
                    grid.rows = CoreUtility.ShuffleFisherYates(grid.rows);
                }
                else
                {
                    grid.rows = grid.rows.OrderBy(x => x.priority).ToList();
                }

                //
                // This is a legacy and is very specifically for the RND "LEAN v2.0" grid scale. 
                // Two columns only each row, and it needs the description to stretch so we irregularly provide this info to the view.
                //
                this.GridRankStartText = string.Empty;
                // Both texts start empty, so a grid with no columns leaves them blank; with one
                // column only the start text is set.
                this.GridRankEndText = string.Empty;
                if (grid.columns?.Count > 0)
                {
                    this.GridRankStartText = grid.columns[0].ui_text;
                }

                if (grid.columns?.Count > 1)
                {
                    this.GridRankEndText = grid.columns[grid.columns.Count - 1].ui_text;
                }

                //
                // Question
                //
                items.Add(new SuzyActionItem
                {
                    ui_token = SuzyActionViewModel.GR_PROMPT,
                    grid = grid,
                });

                items.Add(new SuzyActionItem
                {
                    ui_token = SuzyActionViewModel.GR_INSTRUCTION,
                    grid = grid,
                    ui_markdown = this.Text_GridRank_PleaseRankItems
                });

                //
                // Track where rank items begin to be populated
                //
                this.GridRankValues = null;
                // Set before the rank items are added, so it equals the count of header items (2
                // here). SetGridRankValue inserts rebuilt rank items at this position.
                this.GridRankValuesIndex = items.Count;

                //
                // Create initial value columns
                //
                var columns = new List<SuzyActionColumn>();
                if (grid.columns?.Count > 0)
                {
                    // position is the column index. GenerateGridRankValues orders ranked rows by
                    // it, so column 0 lists first.
                    for (var i = 0; i < grid.columns.Count; i++)
                    {
                        columns.Add(new SuzyActionColumn
                        {
                            is_selected = false,
                            gridItem = grid.columns[i],
                            position = i
                        });
                    }
                }

                this.GridRankColumns = columns;

                // GridRankValues was set to null above, so this first pass treats every row as
                // unranked and returns one GR_ITEM per row.
                var values = this.GenerateGridRankValues();
                this.GridRankValues = values;

                items.AddRange(values);

                //
                // Bottom spacer
                //
                items.Add(new SuzyActionItem
                {
                    ui_token = GS_SPACER,
                    grid = grid
                });

                return items;
            });
        }

        /// <summary>
        /// Generates the grid rank values.
        /// </summary>
        /// <returns>List&lt;SuzyActionItem&gt;.</returns>
        protected List<SuzyActionItem> GenerateGridRankValues()
        {
            // Builds the rank section from the current GridRankValues. If any rows are ranked, a
            // top divider with the first column's text, the ranked rows in column order and a
            // bottom divider with the last column's text come first. Every unranked row follows as
            // a new GR_ITEM, in grid.rows order.
            return this.ExecuteFunction(nameof(GenerateGridRankValues), () =>
            {
                //
                // Items
                //
                var items = new List<SuzyActionItem>();

                //
                // Hold the main container
                //
                var grid = this.FirstAction.grid;

                //
                // Split based on selection
                //
                var selectedItems = new List<SuzyActionItem>();
                if (this.GridRankValues != null)
                {
                    // The ranked rows are the existing item objects, reused, so their user_column
                    // stays attached.
                    selectedItems = this.GridRankValues
                                        .Where(x => x.user_column != null)
                                        .OrderBy(x => x.user_column.position)
                                        .ToList();
                }

                //
                // Create the header which provides scale (left and right)
                //
                if (selectedItems.Count > 0)
                {
                    // Example with rows A, B, C where B holds position 0: the result is top
                    // divider, B, bottom divider, A, C.
                    items.Add(new SuzyActionItem
                    {
                        ui_token = SuzyActionViewModel.GR_DIVIDER,
                        grid = grid,
                        ui_top = true,
                        ui_markdown = grid.columns[0].ui_text

                    });

                    items.AddRange(selectedItems);

                    items.Add(new SuzyActionItem
                    {
                        ui_token = SuzyActionViewModel.GR_DIVIDER,
                        ui_bottom = true,
                        grid = grid,
                        ui_markdown = grid.columns[grid.columns.Count - 1].ui_text
                    });
                }

                //
                // Append others 
                //
                foreach (var row in grid.rows)
                {
                    // Rows are matched by reference to grid_row. An unranked row is always rebuilt
                    // as a fresh item, so it never carries an old user_column.
                    var actionForRow = selectedItems.FirstOrDefault(x => x.grid_row == row);
                    if (actionForRow == null)
                    {
                        items.Add(new SuzyActionItem
                        {
                            ui_token = SuzyActionViewModel.GR_ITEM,
                            grid = grid,
                            ui_markdown = string.Format("**{0}**", row.answer_text),
                            grid_row = row
                        });
                    }
                }

                return items;
            });
        }

        #endregion

        #region Protected Methods - Validation

        /// <summary>
        /// Validates the multiple choice response.
        /// </summary>
        public string ValidateMultipleChoice()
        {
            // Runs its checks in a fixed order and returns the first failing message, or an empty
            // string when the selection is valid.
            return this.ExecuteFunction(nameof(ValidateMultipleChoice), () =>
            {
                //
                // Hold values
                //
                var multipleChoice = this.FirstAction.multiple_choice;

                //
                // Ordered Selection
                //
                var selectedItems = this.MultipleChoiceOptions.Where(x => x.is_selected).OrderBy(x => x.selected_utc).ToList();

                //
                // Exit if nothing selected
                //
                if (selectedItems.Count == 0)
                {
                    return this.Text_MultipleChoice_MustSelect;
                }

                //
                // Max Choices Validation (Max)
                //
                if (multipleChoice.max_choices > 0)
                {
                    if (selectedItems.Count > multipleChoice.max_choices)
                    {
                        return string.Format(this.Text_MultipleChoice_AtMostFormat, multipleChoice.max_choices);
                    }
                }

                //
                // Min Choices Validation (Min)
                //
                var hasNoneSelected = selectedItems.Any(x => x.option.is_none);
                // A selected "none" option satisfies any minimum. With min_choices 2, selecting
                // only None passes, while selecting only A returns the "at least 2" message.
                if (multipleChoice.min_choices > 0 && !hasNoneSelected)
                {
                    if (selectedItems.Count < multipleChoice.min_choices)
                    {
                        return string.Format(this.Text_MultipleChoice_AtLeastFormat, multipleChoice.min_choices);
                    }
                }

                //
                // Specialized validation
                //
                var otherItems = selectedItems.Where(x => x.option.is_other).ToList();
                // Every selected "other" option needs text of 3 to 200 characters. The checks run
                // in order: empty, too short, too long.
                foreach (var otherItem in otherItems)
                {
                    if (string.IsNullOrEmpty(otherItem.user_value))
                    {
                        return this.Text_MultipleChoice_MustProvideOther;
                    }
                    else if (otherItem.user_value.Length < SuzyActionViewModel.MIN_OTHER_LENGTH)
                    {
                        return string.Format(this.Text_MultipleChoice_OtherTooShortFormat, SuzyActionViewModel.MIN_OTHER_LENGTH);
                    }
                    else if (otherItem.user_value.Length > SuzyActionViewModel.MAX_OTHER_LENGTH)
                    {
                        return string.Format(this.Text_MultipleChoice_OtherTooLongFormat, SuzyActionViewModel.MAX_OTHER_LENGTH);
                    }
                }

                //
                // Finalize
                //
                return string.Empty;
            });
        }

        /// <summary>
        /// Validates the open ended response.
        /// </summary>
        public string ValidateOpenEnded()
        {
            // Checks the text of OpenEndedOption: not blank, then length against min and max, then
            // the format named by open_ended.validation. Any validation type not listed needs no
            // format check.
            return this.ExecuteFunction(nameof(ValidateOpenEnded), () =>
            {
                //
                // Hold values
                //
                var openEnded = this.FirstAction.open_ended;

                //
                // Validate
                //
                if (string.IsNullOrWhiteSpace(this.OpenEndedOption.user_value))
                {
                    return this.Text_OpenEnd_ResponseRequired;
                }
                else if (this.OpenEndedOption.user_value.Length < openEnded.min_characters)
                {
                    // Lengths are raw character counts, so leading and trailing spaces count once
                    // the text is not blank.
                    return this.Text_OpenEnd_TooShort;
                }
                else if (this.OpenEndedOption.user_value.Length > openEnded.max_characters)
                {
                    return this.Text_OpenEnd_TooLong;
                }
                else
                {
                    switch (openEnded.validation)
                    {
                        case ValidationType.Email:
                            {
                                if (!this.OpenEndedOption.user_value.IsValidEmail())
                                {
                                    return this.Text_InvalidEmail;
                                }
                            }
                            break;

                        case ValidationType.Integer:
                            {
                                if (!this.OpenEndedOption.user_value.IsValidInteger())
                                {
                                    return this.Text_InvalidInteger;
                                }
                            }
                            break;

                        case ValidationType.Number:
                            {
                                if (!this.OpenEndedOption.user_value.IsValidNumber())
                                {
                                    return this.Text_InvalidNumber;
                                }
                            }
                            break;

                        case ValidationType.Phone:
                            {
                                if (!this.OpenEndedOption.user_value.IsValidPhoneNumber())
                                {
                                    return this.Text_InvalidPhoneNumber;
                                }
                            }
                            break;
                    }

                    return string.Empty;
                }
            });
        }

        /// <summary>
        /// Validates the grid scale response.
        /// </summary>
        public string ValidateGridScale()
        {
            // Every row in GridOptions needs a non-blank user_value, which SetGridScaleValue sets.
            // An empty GridOptions list passes.
            return this.ExecuteFunction(nameof(ValidateGridScale), () =>
            {
                //
                // Hold values
                //
                var grid = this.FirstAction.grid;

                //
                // Validate
                //
                foreach (var actionItem in this.GridOptions)
                {
                    if (string.IsNullOrWhiteSpace(actionItem.user_value))
                    {
                        return this.Text_GridScale_MustSelect;
                    }
                }

                //
                // Finalize
                //
                return string.Empty;
            });
        }

        /// <summary>
        /// Validates the grid rank response.
        /// </summary>
        public string ValidateGridRank()
        {
            // Works on a copy of GridRankColumns. Each row item must hold a column, which is then
            // removed from the copy, and no column may be left over. Since SetGridRankValue lets a
            // column belong to at most one row, passing requires as many ranked rows as there are
            // columns.
            return this.ExecuteFunction(nameof(ValidateGridRank), () =>
            {
                //
                // Hold values
                //
                var columns = this.GridRankColumns.ToList();

                //
                // This validation evaluated in two steps
                //
                // 1. All rows from the grid must be populated.
                //
                foreach (var value in this.GridRankValues.Where(x => x.ui_token == GR_ITEM))
                {
                    if (value.user_column == null)
                    {
                        return this.Text_GridRank_MustSelect;
                    }
                    else
                    {
                        // Removes the column from the copy only; the shared GridRankColumns list
                        // is unchanged.
                        columns.Remove(value.user_column);
                    }
                }

                //
                // 2. Able to verify that there are the same number of answered columns, as there are defined columns 
                //    to make sure there are no dupes. Because we're rendering all the columns out in a variable way
                //    we must account for the edge condition of the "first and last" and use that as an invariant.
                //
                if (columns.Count > 0)
                {
                    return this.Text_GridRank_MustSelect;
                }

                //
                // Finalize
                //
                return string.Empty;
            });
        }

        #endregion

        /// <summary>
        /// Generates the instruction markdown from the multiple choice action settings.
        /// </summary>
        /// <param name="multipleChoice">The multiple choice.</param>
        protected string GenerateInstructionMarkdown(ActionStructureMultipleChoice multipleChoice)
        {
            // Builds the instruction from min and max choices, using the fallback texts. min 1 and
            // max 1 gives "Select **one** answer"; min 2 and max 2 gives "Select 2 answers"; min 2
            // and max 4 gives "Select 2-4 answers". min 2 with max 1 gives "Select **a minimum of
            // 2** answers", and min 1 with max 3 gives "Select **a maximum of 3** answers".
            return this.ExecuteFunction("GenerateInstructionMarkdown", () =>
            {
                //
                // 1
                //
                if (multipleChoice.max_choices <= 1 && multipleChoice.min_choices <= 1)
                {
                    return string.Format("{0} {1} {2}", this.Text_PromptPrefix_Select, this.Text_Prompt_One, this.Text_PromptSuffix_Answer);
                }
                else if (multipleChoice.min_choices > 1 && multipleChoice.max_choices > 1)
                {
                    // Equal limits state a single number; different limits state a range as
                    // min-max.
                    if (multipleChoice.min_choices == multipleChoice.max_choices)
                    {
                        return string.Format("{0} {1} {2}", this.Text_PromptPrefix_Select, string.Format("{0}", multipleChoice.min_choices), this.Text_PromptSuffix_Answers);
                    }
                    else
                    {
                        return string.Format("{0} {1} {2}", this.Text_PromptPrefix_Select, string.Format("{0}-{1}", multipleChoice.min_choices, multipleChoice.max_choices), this.Text_PromptSuffix_Answers);
                    }
                }
                else if (multipleChoice.min_choices > 1)
                {
                    return string.Format("{0} {1} {2}", this.Text_PromptPrefix_Select, string.Format(this.Text_PromptMinOfFormat, multipleChoice.min_choices), this.Text_PromptSuffix_Answers);
                }
                else if (multipleChoice.max_choices > 1)
                {
                    return string.Format("{0} {1} {2}", this.Text_PromptPrefix_Select, string.Format(this.Text_PromptMaxOfFormat, multipleChoice.max_choices), this.Text_PromptSuffix_Answers);
                }
                else
                {
                    return string.Empty;
                }
            });
        }
    }
}
