/*
 * Shows one option of a rank grid together with its current rank. The option text from
 * grid_row.answer_text is parsed once and cached in ui_text. icnOption shows the chosen column's
 * answer text, or "?" when nothing is chosen. Tapping either the label or the icon hands the item
 * to the owning SuzyActionFragment through PromptGridRank.
 */
using Android.Content;
using Android.Widget;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using System;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellGridRankItem : CoreCell<SuzyActionItem>
    {
        /// <summary>
        /// Shown in icnOption while the item has no user_column.
        /// </summary>
        public const string EMPTY_TEXT = "?";

        private bool _initialized;

        /// <summary>
        /// Set from the owner on every bind, so clicks go to the fragment of the latest bind. It is
        /// null when the owner is not a SuzyActionFragment.
        /// </summary>
        private SuzyActionFragment _fragment;

        public SuzyCellGridRankItem() : base ("SuzyCellGridRankItem")
        {
        }
		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyGridRankItem; } }

        protected TextView lblOptionName { get { return this.GetControl<TextView>(Resource.Id.lblOptionName); } }
        protected TextView icnOption { get { return this.GetControl<TextView>(Resource.Id.icnOption); } }

        private void EnsureInitialized()
        {
            ExecuteMethod(() =>
            {
                if (_initialized)
                    return;
                _initialized = true;

                // Handlers are attached only on the first call, so a view that is bound many times
                // still raises one PromptRank per tap.
                lblOptionName.Click += lblOptionName_Click;
                icnOption.Click += icnOption_Click;
            });
        }

        public override void BindData(object owner, Context context, SuzyActionItem data)
        {
            ExecuteMethod(() =>
            {
                EnsureInitialized();
                Data = data;

                _fragment = owner as SuzyActionFragment;

                if (data.ui_text == null)
                    data.ui_text = new SuzyUtility(Context).ParseMarkDown(18, data.grid_row.answer_text);
                lblOptionName.TextFormatted = data.ui_text;

                // A chosen column gets white text on round_purple, while no choice gets EMPTY_TEXT
                // in black on round_white_with_border. Both branches set all three properties, so
                // a reused view keeps nothing from its previous item.
                if (Data.user_column != null)
                {
                    icnOption.Text = Data.user_column.gridItem.answer_text;
                    icnOption.SetTextColor(Android.Graphics.Color.White);
                    icnOption.SetBackgroundResource(Resource.Drawable.round_purple);
                }
                else
                {
                    icnOption.Text = EMPTY_TEXT;
                    icnOption.SetTextColor(Android.Graphics.Color.Black);
                    icnOption.SetBackgroundResource(Resource.Drawable.round_white_with_border);
                }
            });
        }
        private void PromptRank()
        {
            ExecuteMethod(() =>
            {
                _fragment.PromptGridRank(Data);
            });
        }

        private void icnOption_Click(object sender, EventArgs e)
        {
            PromptRank();
        }

        private void lblOptionName_Click(object sender, EventArgs e)
        {
            PromptRank();
        }
    }
}
