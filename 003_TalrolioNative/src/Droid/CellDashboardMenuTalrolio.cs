/*
 * Renders a talrolio-kind menu entry: a name plus either an avatar image loaded from the item's
 * image_url or a fallback label. BindData wires four controls to one click handler on first use,
 * then stores the item and the owning DashboardMenuFragment. A tap on any of these controls hands
 * the item to that fragment, which treats its identifier as a faction id.
 */
using System;
using Android.Content;
using Android.Widget;

namespace Talrolio.Native.Droid
{
    public class CellDashboardMenuTalrolio : CoreCell<MenuItem>
    {
        public CellDashboardMenuTalrolio() : base("CellDashboardMenuTalrolio")
        {

        }
        #region CoreCell implementation

        DashboardMenuFragment _menuFragment;

        public override int ResourceID => Resource.Layout.cell_dashboard_menu_talrolio;

        #endregion

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);
        protected ImageView imgAvatar => GetControl<ImageView>(Resource.Id.imgAvatar);
        protected TextView lblAvatar => GetControl<TextView>(Resource.Id.lblAvatar);
        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);

        bool _initialized;

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                {
                    return;
                }
                _initialized = true;
                // Every visible part of the row, including the root, leads to the same handler, so
                // a tap anywhere on the row selects the item.
                lblText.Click += vwRoot_Click;
                imgAvatar.Click += vwRoot_Click;
                lblAvatar.Click += vwRoot_Click;
                vwRoot.Click += vwRoot_Click;

            });
        }

        void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwRoot_Click), () =>
            {
                _menuFragment.OnItemSelected(Data);
            });
        }

        #region CoreCell implementation

        public override void BindData(object owner, Context context, MenuItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();
                Data = data;
                _menuFragment = owner as DashboardMenuFragment;
                lblText.Text = data.text;

                // Clears the previous bitmap first. Otherwise a recycled cell would show the last
                // row's picture until the new one loads, or keep it when the new row has no image.
                imgAvatar.SetImageBitmap(null);
                // A null or empty image_url shows the fallback label instead of the image. Any
                // other value is loaded with rounded edges of radius 10 passed through ToDip with
                // the cell's Context.
                if (string.IsNullOrEmpty(data.image_url))
                {
                    lblAvatar.SetHidden(false);
                    imgAvatar.SetHidden(true);
                }
                else
                {
                    lblAvatar.SetHidden(true);
                    imgAvatar.SetHidden(false);
                    Container.ImageLoader.DisplayImage(data.image_url, imgAvatar, Container.GetImageLoaderOptionsActivityRoundEdged(10.ToDip(Context)));
                }
            });
        }
        #endregion
    }
}
