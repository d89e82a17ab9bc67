/*
 * A list cell for an item that has already been claimed on an occasion response: it shows the
 * item's name, and tapping the claimed label asks the owning OccasionResponseActivity's view model
 * to unclaim the bound item. The click handler is attached once per cell instance, guarded by
 * _initialized, while BindData refreshes Data and _activity on every bind. As a result, a reused
 * cell always unclaims the item it most recently displayed.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellOccasionDetailClaimed : CoreCell<OccasionItem>
    {
        public CellOccasionDetailClaimed()
            : base("CellOccasionDetailClaimed")
        {
        }

        public override int ResourceID
        {
            get { return Resource.Layout.CellOccasionDetailClaimed; }
        }

        /// <summary>
        /// The remove action is wired to the view with id lblClaimed, not to a view with a separate
        /// button id.
        /// </summary>
        protected TextView btnRemove { get { return GetControl<TextView>(Resource.Id.lblClaimed); } }
        protected TextView lblInventory { get { return GetControl<TextView>(Resource.Id.lblInventory); } }

        private bool _initialized;
        private OccasionResponseActivity _activity;

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(this.EnsureInitialized), delegate
            {
                if (_initialized) return;

                _initialized = true;

                btnRemove.Click += btnRemove_Click;
            });
        }

        public override void BindData(object owner, Context context, OccasionItem data)
        {
            ExecuteMethod(nameof(this.BindData), delegate
            {
                EnsureInitialized();

                this.Data = data;
                // The owner is cast with as, so for any owner other than OccasionResponseActivity,
                // _activity is null and a later tap has no view model to call.
                this._activity = owner as OccasionResponseActivity;

                this.lblInventory.Text = data.name;
            });
        }

        void btnRemove_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(this.btnRemove_Click), delegate
            {
                this._activity.ViewModel.UnclaimItem(this.Data);
            });
        }
    }
}
