using Android.Content;
using Android.Widget;
using Android.Views;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    /// <summary>
    /// Offer tile with image, cost and name; a tap is passed to the missions fragment.
    /// </summary>
    public class SuzyCellOffer : CoreViewHolderCell<SuzyOffer>
    {
        private SuzyMissionsFragment _fragment;
        private bool _initialized;

        public SuzyCellOffer() : base ("SuzyCellOffer")
        {
        }

        protected RelativeLayout vwMain { get { return this.GetControl<RelativeLayout>(Resource.Id.vwMain); } }
        protected ImageView imgImage { get { return this.GetControl<ImageView>(Resource.Id.imgImage); } }
        protected TextView lblCost { get { return this.GetControl<TextView>(Resource.Id.lblCost); } }
        protected TextView lblName { get { return this.GetControl<TextView>(Resource.Id.lblName); } }

        /// <summary>
        /// Size is stored but nothing in this cell reads it.
        /// </summary>
        public int Size { get; set; }

        private void EnsureInitialized()
        {
            ExecuteMethod(() =>
            {
                if (_initialized)
                    return;
                _initialized = true;

                vwMain.Click += vwMain_Click;
                // The image is cleared at first setup so a new view shows no picture until loading
                // begins.
                imgImage.SetImageBitmap(null);
            });
        }

        /// <summary>
        /// Everything must be initialized here.  This will be called once per each call on the 
        /// adapter's getView.  i.e. Items on the list will be bound to their controls numerous
        /// times.  In order to avoid re-initialization, set a flag.
        /// </summary>
        public override void BindData(object owner, Context context, SuzyOffer data)
        {
            ExecuteMethod(() =>
            {
                // The owner must be a SuzyMissionsFragment, otherwise the click handler has
                // nothing to call.
                _fragment = owner as SuzyMissionsFragment;

                EnsureInitialized();

                Data = data;
                lblCost.Text = string.Format("{0}", data.points_required);
                lblName.Text = data.offer_name;

                // Offers without an image clear the view, so a recycled tile does not keep the
                // previous offer's picture.
                if (data.image != null)
                {
                    // Rounded loader options are used here, unlike the default options in the
                    // redemption cell.
                    Container.ImageLoader.DisplayImage(data.image.thumb_medium_url, imgImage, Container.ImageLoaderRoundedOptions);
                }
                else
                {
                    imgImage.SetImageBitmap(null);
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
                _fragment.OnOfferCellSelected(Data);
            });
        }
    }
}
