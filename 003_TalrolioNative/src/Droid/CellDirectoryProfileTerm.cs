/*
 * A list cell for a directory result that stands for a term rather than a person: it shows only
 * the account's trimmed ui_text beside a term icon. As in the profile cell, BindData stores the
 * owner as the search host and the account as Data. A root click, wired once per instance, passes
 * the stored account to the host's OnSearchSelected.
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
    public class CellDirectoryProfileTerm : CoreCell<AccountSimple>
    {
        #region Properties
        public override int ResourceID
        {
            get
            {
                return Resource.Layout.cell_directory_profile_term;
            }
        }

        protected LinearLayout vwRoot
        {
            get
            {
                return GetControl<LinearLayout>(Resource.Id.vwRoot);
            }
        }

        protected TextView lblIcon
        {
            get
            {
                // The icon label is bound to the lblTermIcon view from the layout; nothing in this
                // cell sets its text.
                return GetControl<TextView>(Resource.Id.lblTermIcon);
            }
        }

        protected TextView lblText
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblText);
            }
        }
        #endregion

        /// <summary>
        /// Makes EnsureInitialized attach the click handler only once per cell instance.
        /// </summary>
        private bool _initialized;
        private IAccountSearchHost _host;

        public CellDirectoryProfileTerm() : base(nameof(CellDirectoryProfileTerm))
        {
        }

        #region Event Handlers
        private void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwRoot_Click), () =>
            {
                // When the host is DirectoryActivity, an account whose ui_token is "term" opens a
                // nested directory narrowed to that term.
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

                // The host is taken fresh on each bind; the label then shows ui_text with leading
                // and trailing whitespace removed.
                _host = owner as IAccountSearchHost;

                // Core
                Data = data;

                // Labels
                lblText.Text = data.ui_text.Trim();
            });
        }
    }
}
