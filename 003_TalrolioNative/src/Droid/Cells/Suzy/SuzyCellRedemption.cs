/*
 * Shows one past redemption: the offer's image and name, the points spent, and a status text
 * chosen from the redemption status. It also shows public notes and a submitted line with a
 * relative time. Labels and status words come from the owning SuzyRedemptionsFragment's ViewModel.
 */
using Android.Content;
using Android.Widget;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellRedemption : CoreCell<SuzyRedemption>
    {
        private bool _initialized;

        public SuzyCellRedemption() : base ("SuzyCellRedemption")
        {
        }

		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyRedemption; } }

        protected TextView lblCredits { get { return this.GetControl<TextView>(Resource.Id.lblCredits); } }
        protected TextView lblStatus { get { return this.GetControl<TextView>(Resource.Id.lblStatus); } }
        protected TextView lblRemarks { get { return this.GetControl<TextView>(Resource.Id.lblRemarks); } }
        protected ImageView imgImage { get { return this.GetControl<ImageView>(Resource.Id.imgImage); } }
        protected TextView txtName { get { return this.GetControl<TextView>(Resource.Id.txtName); } }
        protected TextView txtCredits { get { return this.GetControl<TextView>(Resource.Id.txtCredits); } }
        protected TextView txtStatus { get { return this.GetControl<TextView>(Resource.Id.txtStatus); } }
        protected TextView txtNotesPublic { get { return this.GetControl<TextView>(Resource.Id.txtNotesPublic); } }

        private void EnsureInitialized()
        {
            ExecuteMethod(() =>
            {
                if (_initialized)
                    return;
                _initialized = true;

            });
        }

        public override void BindData(object owner, Context context, SuzyRedemption data)
        {
            ExecuteMethod(() =>
            {
                EnsureInitialized();
                this.Data = data;

                // Cast locally on each bind; it is null when the owner is not a
                // SuzyRedemptionsFragment, and every label below reads its ViewModel.
                var fragment = owner as SuzyRedemptionsFragment;

                // data.suzy_offer itself is dereferenced, so it must be non-null; only its image
                // may be absent.
                if (data.suzy_offer.image != null)
                {
                    Container.ImageLoader.DisplayImage(data.suzy_offer.image.thumb_medium_url, imgImage, Container.ImageLoaderDefaultOptions);
                }
                else
                {
                    // Clearing the bitmap keeps a reused view from showing the previous
                    // redemption's image when this one has none.
                    imgImage.SetImageBitmap(null);
                }

                lblCredits.Text = fragment.ViewModel.Text_CreditsLong;
                lblStatus.Text = fragment.ViewModel.Text_Status;
                // Text_SubmittedFormat is used as a format string whose {0} receives redeemed_utc
                // passed through ToTimeAgoLongSmartUTC.
                lblRemarks.Text = string.Format(fragment.ViewModel.Text_SubmittedFormat, data.redeemed_utc.ToTimeAgoLongSmartUTC());

                txtName.Text = data.suzy_offer.offer_name;
                // redeemed_points is shown in its plain ToString form, so 250 shows "250".
                txtCredits.Text = data.redeemed_points.ToString();

                // Preparing, Processing, Success and Fail each map to their own ViewModel text;
                // any other status value shows Text_StatusUnknown.
                switch (data.suzy_redemption_status)
                {
                    case SuzyRedemptionStatus.Preparing:
                        txtStatus.Text = fragment.ViewModel.Text_StatusPreparing;
                        break;
                    case SuzyRedemptionStatus.Processing:
                        txtStatus.Text = fragment.ViewModel.Text_StatusProcessing;
                        break;
                    case SuzyRedemptionStatus.Success:
                        txtStatus.Text = fragment.ViewModel.Text_StatusSuccess;
                        break;
                    case SuzyRedemptionStatus.Fail:
                        txtStatus.Text = fragment.ViewModel.Text_StatusFail;
                        break;
                    default:
                        txtStatus.Text = fragment.ViewModel.Text_StatusUnknown;
                        break;
                }

                // notes_public is shown as is, while SuzyCellRedemptionText shows the same field
                // through TrimSafe.
                txtNotesPublic.Text = data.notes_public;
            });
        }
    }
}
