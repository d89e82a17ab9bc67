/*
 * Renders one faction in the factions list: its display name and its medium logo, or a fallback
 * label when no medium logo exists. The adapter binds each cell with the FactionsFragment as
 * owner. A tap on the row root passes the bound faction to FactionsFragment.OnItemSelected, which
 * navigates to that faction.
 */
using Android.Content;
using Android.Widget;

namespace Talrolio.Native.Droid
{
    public class CellFaction : CoreCell<Talrolio.SDK.Models.FactionPublic>
    {
        private FactionsFragment _factionsFragment;

        public CellFaction() : base("CellFaction")
        {

        }
        #region CoreCell implementation

        public override int ResourceID => Resource.Layout.cell_faction;

        #endregion

        /// <summary>
        /// Despite its name, this property reads the control with id lblName.
        /// </summary>
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblName);
        protected ImageView imgAvatar => GetControl<ImageView>(Resource.Id.imgAvatar);
        protected TextView lblAvatar => GetControl<TextView>(Resource.Id.lblAvatar);
        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);

        bool _initialized;

        /// <summary>
        /// Subscribes the row click only on the first bind of this cell instance, so reused cells
        /// keep exactly one handler.
        /// </summary>
        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                {
                    return;
                }
                _initialized = true;
                vwRoot.Click += vwRoot_Click;
            });
        }

        void vwRoot_Click(object sender, System.EventArgs e)
        {
            ExecuteMethod(nameof(vwRoot_Click), () =>
            {
                _factionsFragment.OnItemSelected(Data);
            });
        }

        #region CoreCell implementation

        public override void BindData(object owner, Context context, Talrolio.SDK.Models.FactionPublic data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();
                Data = data;
                _factionsFragment = owner as FactionsFragment;

                imgAvatar.SetImageBitmap(null);
                // With a logo, the rounded image is shown and the label hidden; without one, the
                // reverse. The bitmap was cleared just before, so a reused cell never keeps
                // another faction's logo.
                if (data.logo.HasImageMedium())
                {
                    imgAvatar.SetHidden(false);
                    lblAvatar.SetHidden(true);
                    Container.ImageLoader.DisplayImage(data.logo.GetImageMedium(), imgAvatar, Container.GetImageLoaderOptionsActivityRoundEdged(10.ToDip(Context)));
                }
                else
                {
                    imgAvatar.SetHidden(true);
                    lblAvatar.SetHidden(false);
                }
                lblText.Text = data.display_name;
            });
        }
        #endregion
    }
}
