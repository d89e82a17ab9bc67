/*
 * A feed row that shows an item's payload as plain text. Each BindData stores the item in Data and
 * overwrites the label, so a reused cell always shows the item bound last. EnsureInitialized only
 * flips its flag here and sets nothing else.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Talrolio;
using Talrolio.SDK.Models;
using System.Timers;

namespace Talrolio.Native.Droid
{
    public class CellFeedText : CoreCell<FeedItem>
    {
        #region Initialization
        bool _initialized;

        public CellFeedText()
            : base("CellFeedText")
        {
        }

        public override int ResourceID { get { return Resource.Layout.cell_feed_text; } }

        #endregion

        #region Views

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }

        #endregion

        void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                    return;

                _initialized = true;
            });
        }

        public override void BindData(object owner, Context context, FeedItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                // Stored before the label is set, so Data always matches what the row displays.
                Data = data;

                lblText.Text = data.payload;
            });
        }
    }
}
