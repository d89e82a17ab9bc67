/*
 * Binds one event category into the strip. The name is shown lowered and trimmed, the highlight
 * comes from the owning OccasionsFragment's FilterCategory, and a tap hands the bound category
 * back to that fragment.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// One event category in the events tab's category strip; the category being filtered on is
    /// highlighted, and a tap filters on it.
    /// </summary>
    public class CellOccasionCategoryFilter : CoreViewHolderCell<OccasionCategory>
    {
        public CellOccasionCategoryFilter() : base(nameof(CellOccasionCategoryFilter))
        {
        }

        private OccasionsFragment _ownerFragment;
        private bool _initialized;

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblFilterText);
        protected LinearLayout vwContainer => GetControl<LinearLayout>(Resource.Id.vwContainer);
        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);

        public override void BindData(object owner, Context context, OccasionCategory data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                _ownerFragment = owner as OccasionsFragment;
                // A recycled cell is bound many times. The flag makes sure the click handler is
                // attached only once, so one tap calls OnCategorySelected only once.
                if (!_initialized)
                {
                    _initialized = true;
                    vwRoot.Click += vwRoot_Click;
                }

                lblText.Text = data.name.ToLower().Trim();

                // With no filter set, GetValueOrDefault gives the default value. Only a category
                // whose id equals that default would then show as selected.
                bool selected = data.occasion_category_id == _ownerFragment.ViewModel.FilterCategory.GetValueOrDefault();
                vwContainer.Selected = selected;
                lblText.SetTextColor(selected ? CoreAssumptions.COLOR_Active.ConvertHexToColor() : Color.White);
            });
        }

        void vwRoot_Click(object sender, EventArgs e)
        {
            // Data is read at tap time, so a recycled cell reports the category it was most
            // recently bound to.
            ExecuteMethod(nameof(vwRoot_Click), () => _ownerFragment.OnCategorySelected(Data));
        }
    }
}
