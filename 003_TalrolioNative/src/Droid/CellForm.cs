/*
 * Binds one form to a list row showing its title, summary, a relative time and an action label
 * whose text and colour follow the form's answer state. BindData calls EnsureInitialized first, so
 * the click handlers are attached once per cell instance however often it is bound, then stores
 * the item and the owning FormsFragment. Taps on the row, the action label or lblMore all end in
 * NavigateToDetail, which builds a FormDetailActivity route from the stored Data and starts it
 * from that fragment, so BindData must run before any tap can navigate.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Java.Lang;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellForm : CoreCell<SDK.Models.Form>
    {
        #region Public Constructors

        public CellForm()
            : base("CellForm")
        {
        }

        #endregion Public Constructors

        #region Protected Properties

        /// <summary>
        /// Each of these properties calls GetControl on every access; note that lblSummary looks up
        /// the view with id lblText.
        /// </summary>
        protected TextView lblSummary => GetControl<TextView>(Resource.Id.lblText);
        protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);
        protected TextView lblTimeAgo => GetControl<TextView>(Resource.Id.lblTimeAgo);
        protected TextView lblReadMore => GetControl<TextView>(Resource.Id.lblReadMore);
        protected TextView lblMore => GetControl<TextView>(Resource.Id.lblMore);
        protected TextView lblIcon => GetControl<TextView>(Resource.Id.lblIcon);
        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);

        #endregion Protected Properties

        #region Public Properties

        public override int ResourceID => Resource.Layout.cell_form;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// The time shown is the response's submission time when one exists, otherwise the form's
        /// stamp, with two spaces appended. The colours and action text then take one of three
        /// states: no response yet, a response that may still be edited, or any other response.
        /// </summary>
        public override void BindData(object owner, Context context, Form item)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();
                Data = item;
                _fragment = owner as FormsFragment;
                lblHeader.Text = item.title;
                lblSummary.Text = item.summary;
                if (item.form_response != null && item.form_response.submitted_utc.HasValue)
                {
                    lblTimeAgo.Text = item.form_response.submitted_utc.Value.ToTimeAgoLongSmartUTC(true, true) + "  ";
                }
                else
                {
                    lblTimeAgo.Text = item.stamp_utc.ToTimeAgoLongSmartUTC(true, true) + "  ";
                }

                // Reset on every bind so the yellow set below for a required, unanswered item
                // doesn't stay on the row when this same cell later binds a different item.
                vwRoot.SetBackgroundColor(Color.White);
                // No response at all gives a pink "Fill Out" action, and the row turns yellow only
                // when the form is also required, e.g. required true with form_response null.
                if (item.form_response == null)
                {
                    lblMore.SetTextColor(CoreAssumptions.COLOR_FocusPink.ConvertHexToColor());
                    lblReadMore.SetTextColor(CoreAssumptions.COLOR_FocusPink.ConvertHexToColor());
                    lblReadMore.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.str_Form_Cell_Fill_Printable_Out_Generic, "Fill Out");
                    if (item.required)
                    {
                        vwRoot.SetBackgroundColor(CoreAssumptions.COLOR_YellowBack.ConvertHexToColor());
                    }
                }
                else if (item.execution == FormExecutionType.Editable)
                {
                    lblMore.SetTextColor(CoreAssumptions.COLOR_FocusPink.ConvertHexToColor());
                    lblReadMore.SetTextColor(CoreAssumptions.COLOR_FocusPink.ConvertHexToColor());
                    lblReadMore.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.str_Form_Cell_Editable_Generic_2, "View/Change Answers");
                }
                else
                {
                    // A response exists and execution isn't Editable, so the action uses the
                    // active colour and offers viewing only.
                    lblMore.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                    lblReadMore.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                    lblReadMore.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.str_Form_Cell_Read_Only_Generic_2, "View Answers");
                }
            });
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The _initialized guard adds the handlers only on the first call; subscribing again on
        /// each bind would run NavigateToDetail once per bind for a single tap.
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

                lblReadMore.Click += lblReadMore_Click;
                lblMore.Click += lblReadMore_Click;
                vwRoot.Click += vwRoot_Click;
            });
        }

        #endregion Private Methods

        #region Protected Methods

        /// <summary>
        /// Opens the detail screen for Data with editing allowed (preventedit false), the form's
        /// faction_id and no command input or entity. It uses the fragment saved by BindData, so
        /// the owner passed there must be a FormsFragment.
        /// </summary>
        protected void NavigateToDetail()
        {
            ExecuteMethod(nameof(NavigateToDetail), () =>
            {
                var route = FormDetailActivity.CreateRoute(Data, false, Data.faction_id, null, null);
                _fragment.StartActivity<FormDetailActivity, FormDetailActivity.RouteInfo>(route, true);
            });
        }

        #endregion Protected Methods

        #region Private Fields

        private bool _initialized;
        private FormsFragment _fragment;

        #endregion Private Fields

        #region Private Methods

        private void vwRoot_Touch(object sender, View.TouchEventArgs args)
        {
        }

        private void lblReadMore_Touch(object sender, View.TouchEventArgs args)
        {
        }

        private void vwRoot_Click(object sender, EventArgs e)
        {
            NavigateToDetail();
        }

        private void lblReadMore_Click(object sender, EventArgs e)
        {
            NavigateToDetail();
        }

        #endregion Private Methods
    }
}
