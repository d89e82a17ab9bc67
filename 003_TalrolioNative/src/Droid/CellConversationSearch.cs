/*
 * Renders one account search result row: a header built from the display name and the handle, an
 * avatar image or a fallback icon label, and a description taken for the host's faction. BindData
 * records the host and the bound item. A tap on the root view is wired once through
 * EnsureInitialized and hands the bound item back to the host through OnSearchSelected.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.Native.Droid
{
    public class CellConversationSearch : CoreCell<AccountSimple>
    {
        /// <summary>
        /// Guards the one-time click wiring, so a cell that is bound again does not subscribe
        /// vwRoot_Click a second time.
        /// </summary>
        private bool _initialized = false;
        private IAccountSearchHost _host;

        public CellConversationSearch() : base("CellConversationSearch")
        {
        }

        public override int ResourceID { get { return Resource.Layout.CELL_CONVERSATION_SEARCH; } }

        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }
        protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
        protected TextView lblMessage { get { return GetControl<TextView>(Resource.Id.lblMessage); } }
        protected ImageView imgImage { get { return GetControl<ImageView>(Resource.Id.imgImage); } }
        protected TextView lblIcon { get { return GetControl<TextView>(Resource.Id.lblIcon); } }

        void EnsureInitialized()
        {
            ExecuteMethod("EnsureInitialized", delegate
            {
                if (_initialized)
                    return;

                _initialized = true;

                vwRoot.Click += vwRoot_Click;
            });
        }

        public override void BindData(object owner, Context context, AccountSimple data)
        {
            base.ExecuteMethod("BindData", delegate
            {
                EnsureInitialized();
                // The host is the owner passed in; both the description below and the click
                // handler read from it.
                _host = owner as IAccountSearchHost;
                this.Data = data;

                String sHeader = data.display_name;
                // Example: display_name "Ana" with handle "ana1" gives "Ana (ana1)"; a null or
                // empty handle leaves only "Ana".
                if (!String.IsNullOrEmpty(data.handle))
                {
                    sHeader = string.Format("{0} ({1})", data.display_name, data.handle);
                }
                lblHeader.Text = sHeader;

                // Clears any earlier bitmap first, so a reused cell does not keep showing the
                // previous row's avatar while the new one loads.
                imgImage.SetImageBitmap(null);

                // With an avatar, the image view shows it and the icon label is hidden; without
                // one, the icon label is shown instead.
                if (data.avatar != null)
                {
                    lblIcon.SetHidden(true);
                    imgImage.SetHidden(false);
                    Container.ImageLoader.DisplayImage(data.avatar.GetImageSmall(), imgImage, Container.ImageLoaderEllipseOptions);
                }
                else
                {
                    lblIcon.SetHidden(false);
                    imgImage.SetHidden(true);
                }

                lblMessage.Text = data.GetDescription(_host.Faction);
            });
        }

        void vwRoot_Click(object sender, EventArgs e)
        {
            base.ExecuteMethod("vwRoot_Click", delegate
            {
                _host.OnSearchSelected(Data);
            });
        }
    }
}
