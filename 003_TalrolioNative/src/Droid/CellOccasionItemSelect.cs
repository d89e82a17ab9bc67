/*
 * A selectable row for OccasionItemsActivity that shows an item's name and its claim status and
 * passes taps on its root layout to the activity, which decides whether the item can be picked.
 * The click handler is attached once per cell instance. Every bind updates Data and _activity, so
 * a tap always reports the item currently shown.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellOccasionItemSelect : CoreCell<OccasionItem>
    {
        public CellOccasionItemSelect()
            : base("CellOccasionItemSelect")
        {
        }

        public override int ResourceID
        {
            get { return Resource.Layout.CellOccasionItemSelect; }
        }

        protected TextView lblInventory { get { return GetControl<TextView>(Resource.Id.lblInventory); } }
        protected TextView lblClaimed { get { return GetControl<TextView>(Resource.Id.lblClaimed); } }
        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }

        private bool _initialized;
        private OccasionItemsActivity _activity;

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(this.EnsureInitialized), delegate
            {
                if (_initialized) return;

                _initialized = true;

                vwRoot.Click += vwRoot_Click;
            });
        }

        public override void BindData(object owner, Context context, OccasionItem data)
        {
            ExecuteMethod(nameof(this.BindData), delegate
            {
                EnsureInitialized();

                this.Data = data;
                this._activity = owner as OccasionItemsActivity;

                this.lblInventory.Text = data.name;

                // An item counts as claimed when self_claim is true or claimed_utc has any value;
                // both labels then use the inactive color. self_claim decides the text, so an item
                // with both self_claim and claimed_utc set reads as claimed by you.
                if (data.self_claim || data.claimed_utc != null)
                {
                    this.lblInventory.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());

                    this.lblClaimed.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());

                    if (data.self_claim)
                    {
                        this.lblClaimed.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LBL_Occasion_Item_Self_Claim, "Claimed By You");
                    }
                    else
                    {
                        this.lblClaimed.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LBL_Occasion_Item_Claimed, "Claimed");
                    }

                }
                else
                {
                    // Unclaimed rows set both colors back to black explicitly. A reused cell may
                    // still carry the inactive color from a claimed item it showed before.
                    this.lblInventory.SetTextColor(Android.Graphics.Color.Black);

                    this.lblClaimed.SetTextColor(Android.Graphics.Color.Black);

                    this.lblClaimed.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LBL_Unclaimed, "Not Claimed");
                }
            });
        }

        void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(this.vwRoot_Click), delegate
            {
                _activity.OnOccasionItemSelected(this.Data);
            });
        }
    }
}
