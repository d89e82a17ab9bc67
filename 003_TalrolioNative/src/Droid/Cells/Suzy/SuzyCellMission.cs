/*
 * Shows one mission tile in a grid: a square cell sized by Size, holding points, a credits label,
 * an icon glyph and a question count chosen from the mission's kind. Standard missions are
 * classified by the first action's kind, and grid actions further by grid kind. Every other
 * mission kind is shown as a survey with an approximate action count. Labels come from the owning
 * SuzyMissionsFragment's ViewModel, and a tap passes the mission back to that fragment's
 * OnCellSelected.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using Talrolio.Native.Droid.Activities.Suzy;
using Suzy.SDK.Models;
using Suzy.SDK;
using System;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellMission : CoreCell<global::Suzy.SDK.Models.MissionSlim>
    {
        /// <summary>
        /// The base receives "CellContentGrid" rather than IDENTIFIER. Size sets both the width and
        /// the height in OnViewCreatedOrConverted.
        /// </summary>
        public SuzyCellMission(int size) : base("CellContentGrid")
        {
            Size = size;
        }
        public static string IDENTIFIER = "SuzyCellMission";

        /// <summary>
        /// Glyph strings written into icnMissionKind's text, one for each mission or action kind.
        /// </summary>
        public static string MULTIPLE_CHOICE = "\uF03A";
        public static string OPEN_ENDED = "\uF044";
        public static string SURVEY = "\uF24D";
        public static string GRID_RANK = "\uF162";
        public static string GRID_SCALE = "\uF161";

        /// <summary>
        /// Replaced from the owner on each bind. It is null when the owner is not a
        /// SuzyMissionsFragment, and both BindData and clicks dereference it.
        /// </summary>
        private SuzyMissionsFragment _fragment;
        private bool _initialized;

        protected TextView lblPoints { get { return this.GetControl<TextView>(Resource.Id.lblPoints); } }
        protected TextView lblName { get { return this.GetControl<TextView>(Resource.Id.lblName); } }
        protected TextView lblQuestions { get { return this.GetControl<TextView>(Resource.Id.lblQuestions); } }
        protected TextView icnMissionKind { get { return this.GetControl<TextView>(Resource.Id.icnMissionKind); } }
        protected RelativeLayout vwMain { get { return this.GetControl<RelativeLayout>(Resource.Id.vwMain); } }

        public int Size { get; set; }

        /// <summary>
        /// The resource id, must be specified as an override.
        /// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyMission; } }

        /// <summary>
        /// Called on view creation (if a new view is generated) or on view conversion (if a cached view is being used.)
        /// This can be used as a hook before new data is bound.
        /// </summary>
        public override void OnViewCreatedOrConverted(IArrayAdapter adapter, int position, View view)
        {
            ExecuteMethod(() =>
            {
                base.OnViewCreatedOrConverted(adapter, position, view);

                if (Size > 0)
                {
                    // Square params are assigned only when absent or of a different width, so Size
                    // 300 gives a 300 by 300 cell. A Size of 0 or less leaves the params as they
                    // are.
                    if (view.LayoutParameters == null || view.LayoutParameters.Width != Size)
                    {
                        view.LayoutParameters = new LinearLayout.LayoutParams(Size, Size);
                        // Layout is requested only when the adapter is not in a measuring pass.
                        if (!adapter.IsMeasuring)
                            View.RequestLayout();
                    }
                }
            });
        }

        private void EnsureInitialized()
        {
            ExecuteMethod(() =>
            {
                if (_initialized)
                    return;

                // The click handler is attached once, so binding a reused view again does not
                // stack handlers.
                _initialized = true;

                vwMain.Click += vwMain_Click;
            });
        }

        /// <summary>
        /// Everything must be initialized here.  This will be called once per each call on the 
        /// adapter's getView.  i.e. Items on the list will be bound to their controls numerous
        /// times.  In order to avoid re-initialization, set a flag.
        /// </summary>
        public override void BindData(object owner, Context context, global::Suzy.SDK.Models.MissionSlim data)
        {
            ExecuteMethod(() =>
            {
                EnsureInitialized();

                // Must come before the label assignments below, which all read the fragment's
                // ViewModel.
                _fragment = owner as SuzyMissionsFragment;

                Data = data;
                // For points 50 this shows "+50".
                lblPoints.Text = string.Format("+{0}", data.points);
                // lblName shows the ViewModel's short credits text, not a name taken from the
                // mission.
                lblName.Text = _fragment.ViewModel.Text_CreditsShort;

                var miss = data.mission_kind;

                switch (miss)
                {
                    case MissionKind.Standard:
                        switch (data.first_action.action_kind)
                        {
                            case ActionKind.Multiplechoice:
                                icnMissionKind.Text = MULTIPLE_CHOICE;
                                lblQuestions.Text = string.Format("1 {0}", _fragment.ViewModel.Text_MultipleChoice);
                                break;
                            case ActionKind.Openended:
                                icnMissionKind.Text = OPEN_ENDED;
                                lblQuestions.Text = string.Format("1 {0}", _fragment.ViewModel.Text_OpenEnded);
                                break;

                            case ActionKind.Grid:
                                switch (data.first_action.grid.grid_kind)
                                {
                                    case ActionStructureGridKind.Rank:
                                        icnMissionKind.Text = GRID_RANK;
                                        lblQuestions.Text = string.Format("1 {0}", _fragment.ViewModel.Text_Rank);
                                        break;
                                    case ActionStructureGridKind.Scale:
                                        icnMissionKind.Text = GRID_SCALE;
                                        lblQuestions.Text = string.Format("1 {0}", _fragment.ViewModel.Text_Scale);
                                        break;
                                    // A grid kind that is neither Rank nor Scale uses the scale
                                    // glyph and counts the grid's rows, so 4 rows give "4 "
                                    // followed by Text_Questions.
                                    default:
                                        icnMissionKind.Text = GRID_SCALE;
                                        lblQuestions.Text = string.Format("{0} {1}", data.first_action.grid.rows.Count, _fragment.ViewModel.Text_Questions);
                                        break;
                                }

                                break;

                            // This branch writes no icon text, so icnMissionKind keeps whatever
                            // text the view held from an earlier bind.
                            default:
                                lblQuestions.Text = string.Format("1 {0}", _fragment.ViewModel.Text_Questions);
                                break;
                        }
                        break;
                    // Any mission kind other than Standard is shown as a survey; action_count 12
                    // gives "~12 " followed by Text_Questions.
                    default:
                        icnMissionKind.Text = SURVEY;
                        lblQuestions.Text = string.Format("~{0} {1}", data.action_count, _fragment.ViewModel.Text_Questions);
                        break;
                }
            });
        }

        /// <summary>
        /// The event handler for click events on the RelativeLayout
        /// </summary>
        protected void vwMain_Click(object sender, EventArgs e)
        {
            ExecuteMethod(() =>
            {
                // Uses the fragment and Data from the latest bind.
                _fragment.OnCellSelected(Data);
            });
        }
    }
}
