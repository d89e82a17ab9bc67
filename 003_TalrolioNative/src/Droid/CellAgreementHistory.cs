/*
 * A list cell for one agreement history entry: it builds one styled line from the entry's package
 * item name, its description and how long ago it happened, and opens that entry's detail on tap.
 * BindData records the owning DocumentsFragment, wires the click once, then rebuilds the text on
 * every bind. A click calls back into the fragment with the bound history.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;
using System;

namespace Talrolio.Native.Droid
{
    public class CellAgreementHistory : CoreCell<UIEngageListItem>
    {
        #region Constructor

        public CellAgreementHistory() : base("CellAgreementHistory")
        {
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_agreement_history;

        #endregion

        #region Controls

        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        #endregion
        #region Methods

        private DocumentsFragment _host;
        private bool _initialized;

        /// <summary>
        /// Runs its setup only on the first bind of this cell instance, so the click handler is
        /// attached once even when the list reuses the cell.
        /// </summary>
        private void EnsureInitialized()
            => ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                //--- Check ---//

                if (_initialized) return;
                _initialized = true;

                //--- Setup ---//

                vwRoot.Click += vwRoot_Click;
            });

        public override void BindData(object owner, Context context, UIEngageListItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                //--- Ensure ---//

                _host = owner as DocumentsFragment;
                EnsureInitialized();

                //--- Bind Data ---//

                this.Data = data;

                //--- Bind Data ---//

                var spPart1 = $"{data.history.package_item_name}";
                var spPart2 = " - " + data.history.GetDescription();
                var spPart3 = $" {data.history.event_date.ToTimeAgoLongSmartUTC(true, true)}.";
                // For example a name of Lease, a description of Signed and a time text of 2 hours
                // ago give "Lease - Signed 2 hours ago.". The name is then styled in the active
                // colour and medium font, and the time in the inactive colour and regular font.
                // The middle part keeps the label's default style.
                var spRaw = spPart1 + spPart2 + spPart3;

                Android.Text.SpannableString spString = new Android.Text.SpannableString(spRaw);
                spString.SetStyleSpan(spRaw, spPart1, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), FontLoader.GetFont(context.Assets, CoreAssumptions.FONT_MEDIUM));
                spString.SetStyleSpan(spRaw, spPart3, TypefaceStyle.Normal, CoreAssumptions.COLOR_Inactive.ConvertHexToColor(), FontLoader.GetFont(context.Assets, CoreAssumptions.FONT_REGULAR));

                lblText.TextFormatted = spString;
            });
        }
        /// <summary>
        /// Uses the host and Data from the latest bind, so it relies on the owner passed to
        /// BindData being a DocumentsFragment.
        /// </summary>
        protected void NavigateToDetail()
        => ExecuteMethod(nameof(NavigateToDetail), () =>
        {
            //--- Push View ---//

            _host.OnItemSelected(Data.history);
        });
        private void vwRoot_Click(object sender, EventArgs e)
        {
            NavigateToDetail();
        }
        private void vwRoot_Touch(object sender, View.TouchEventArgs args)
        {
        }

        #endregion

    }
}
