/*
 * Shows an opt-in consent text with optional terms and privacy link buttons. BindData sets all
 * three texts and hides any link button whose label is null or empty. Click handlers, attached
 * once, open WebActivity on the matching URL with the link label as its title and a
 * slide-from-right transition. The fragment captured at bind supplies the activity that starts it.
 */
using System;
using Android.Content;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Talrolio.SDK;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellOptinTerms : CoreCell<SuzyOptinItem>
    {
        #region Ivars

        /// <summary>
        /// Captured from the owner on each bind. Its Activity starts the web view when a link is
        /// tapped.
        /// </summary>
        private SuzyOptinFragment _fragment;

        /// <summary>
        /// Guards the one-time click subscriptions, so a rebound cell opens one web page per tap.
        /// </summary>
        private bool _initialized;

        #endregion

        #region Constructors

        public SuzyCellOptinTerms() : base(nameof(SuzyCellOptinTerms))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellOptinTerms;
            }
        }

        #endregion

        #region Outlets

        protected Android.Widget.TextView lblText
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.lblText);
            }
        }

        protected Android.Widget.TextView btnPrivacy
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.btnPrivacy);
            }
        }

        protected Android.Widget.TextView btnTerms
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.btnTerms);
            }
        }

        #endregion

        #region Methods

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized) return;

                _initialized = true;

                btnPrivacy.Click += btnPrivacy_Click;
                btnTerms.Click += btnTerms_Click;
            });
        }

        public override void BindData(object owner, Context context, SuzyOptinItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                _fragment = owner as SuzyOptinFragment;

                EnsureInitialized();

                Data = data;

                lblText.Text = data.text;
                btnTerms.Text = data.terms_text;
                btnPrivacy.Text = data.privacy_text;

                // Visibility depends only on the label text. A link with a label but no URL still
                // shows.
                btnTerms.SetHidden(string.IsNullOrEmpty(data.terms_text));
                btnPrivacy.SetHidden(string.IsNullOrEmpty(data.privacy_text));
            });
        }

        void btnTerms_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnTerms_Click), () =>
            {
                // Reads Data at click time, so a recycled cell opens the link of the item it
                // currently shows.
                var idPair = WebActivity.CreateRoute(Data.terms_url, Data.terms_text);
                _fragment.Activity.StartActivity<WebActivity, IDPair>(idPair, false, true, Resource.Animation.slide_in_from_right, Resource.Animation.slide_out_to_right);
            });
        }

        void btnPrivacy_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnPrivacy_Click), () =>
            {
                // Same flow as the terms link, using the privacy URL and label.
                var idPair = WebActivity.CreateRoute(Data.privacy_url, Data.privacy_text);
                _fragment.Activity.StartActivity<WebActivity, IDPair>(idPair, false, true, Resource.Animation.slide_in_from_right, Resource.Animation.slide_out_to_right);
            });
        }

        #endregion
    }
}
