/*
 * Shows one bulletin category as a filter chip and reports taps on it back to the owning bulletins
 * fragment. The chip's label and colors show whether it matches that fragment's current category
 * filter. BindData stores the item and the fragment, wires the click handler once, then restyles
 * the chip. The click handler reads the stored Data, so a recycled cell reports the item from its
 * latest bind. Dispose detaches the handler.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellBulletinCategoryFilter : CoreViewHolderCell<SDK.Models.BulletinCategory>
    {
        public CellBulletinCategoryFilter() : 
            base("CellBulletinCategoryFilter")
        {
        }    

        private BulletinsFragment _ownerFragment;
        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblFilterText); } }
        protected LinearLayout vwContainer { get { return GetControl<LinearLayout>(Resource.Id.vwContainer); } }
        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }

        private bool _initialized;

        public bool PreventSelfHighlight { get; set; }

        public override void OnViewCreated(Android.Views.View view)
        {
            ExecuteMethod(nameof(OnViewCreated), delegate
            {
                base.OnViewCreated(view);
            });
        }

        public override void BindData(object owner, Context context, SDK.Models.BulletinCategory data)
        {
            ExecuteMethod(nameof(BindData), delegate
            {
                Data = data;
                // The owner must be a BulletinsFragment. The cast yields null for any other type,
                // and both the selection check below and the click handler read this field.
                _ownerFragment = owner as BulletinsFragment;

                EnsureInitialized(owner, context);

                lblText.Text = data.name.ToLower().Trim();

                // GetValueOrDefault turns an unset filter into 0, so when no filter is set only a
                // category whose id is 0 counts as selected.
                bool selected = (data.bulletin_category_id == _ownerFragment.ViewModel.FilterCategory.GetValueOrDefault());

                if (selected)
                {
                    // Both branches set Selected and the text color explicitly, because a recycled
                    // cell may still carry the highlight of the item it showed before.
                    this.vwContainer.Selected = true;
                    lblText.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                }
                else
                {
                    this.vwContainer.Selected = false;
                    lblText.SetTextColor(Color.White);
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                vwRoot.Click -= vwRoot_Click;
            }

            base.Dispose(disposing);
        }

        protected void EnsureInitialized(object owner, Context context)
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                // Cells are rebound many times. Without this guard the click handler would be
                // added again on each bind, and one tap would call OnCategorySelected several
                // times.
                if (_initialized)
                    return;

                _initialized = true;

                vwRoot.Click += vwRoot_Click;
            });
        }

        protected void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwRoot_Click), delegate
            {
                _ownerFragment.OnCategorySelected(Data);
            });
        }
    }
}
