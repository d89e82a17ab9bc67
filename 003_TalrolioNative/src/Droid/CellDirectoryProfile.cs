/*
 * A list cell that shows one account search result with a name line, a description and either a
 * small round avatar or a fallback icon label. BindData records the owner as the search host,
 * stores the account and then fills the views. The description is asked of the account for the
 * host's faction. A click on the root view hands the stored account back to that host.
 * EnsureInitialized attaches the click handler only once per cell instance, so binding the same
 * cell again does not stack handlers.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Content;
using Android.Views;
using Android.Widget;

using Results = Android.App.Result;

using Talrolio;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native;
using Talrolio.Native.Droid;
using Talrolio.Native.Droid.Core.Controls;

using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{
    public class CellDirectoryProfile: CoreCell<AccountSimple>
    {
        #region Properties
        public override int ResourceID
        {
            get
            {
                return Resource.Layout.cell_directory_profile;
            }
        }

        protected LinearLayout vwRoot
        {
            get
            {
                return GetControl<LinearLayout>(Resource.Id.vwRoot);
            }
        }

        /// <summary>
        /// The header property reads the view with id lblName, and the message property below reads
        /// lblText.
        /// </summary>
        protected TextView lblHeader
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblName);
            }
        }

        protected TextView lblMessage
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblText);
            }
        }

        protected ImageView imgImage
        {
            get
            {
                return GetControl<ImageView>(Resource.Id.imgImage);
            }
        }

        protected TextView lblIcon
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblIcon);
            }
        }
        #endregion

        /// <summary>
        /// Guards EnsureInitialized so the root click handler is attached only once.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Reassigned on every BindData from the owner; it is null when the owner does not
        /// implement IAccountSearchHost.
        /// </summary>
        private IAccountSearchHost _host;

        public CellDirectoryProfile() : base(nameof(CellDirectoryProfile))
        {
        }

        #region Event Handlers
        private void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwRoot_Click), () =>
            {
                // Uses the account from the most recent BindData, so a rebound cell reports the
                // account it currently shows.
                _host.OnSearchSelected(Data);
            });
        }
        #endregion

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

        public override void BindData(object owner, Context context, AccountSimple data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                _host = owner as IAccountSearchHost;

                // Core
                Data = data;

                // Labels
                var messageHeader = data.display_name;
                // Example: display_name "Team Lead" with handle "lead" gives "Team Lead (lead)";
                // without a handle, only the name shows.
                if (!String.IsNullOrEmpty(data.handle))
                {
                    messageHeader = $"{data.display_name} ({data.handle})";
                }
                lblHeader.Text = messageHeader;

                // Image
                imgImage.SetImageBitmap(null);
                // The bitmap is cleared just before this, so a reused cell does not keep the
                // previous account's avatar while the new one loads or when this account has none.
                if (data.avatar != null)
                {
                    lblIcon.SetHidden(true);
                    imgImage.SetHidden(false);

                    // Loads the small image variant into the ImageView using the shared ellipse
                    // display options.
                    Container.ImageLoader.DisplayImage(data.avatar.GetImageSmall(), imgImage, Container.ImageLoaderEllipseOptions);
                }
                else
                {
                    lblIcon.SetHidden(false);
                    imgImage.SetHidden(true);
                }

                // Message
                lblMessage.Text = data.GetDescription(_host.Faction);
            });
        }
    }
}
