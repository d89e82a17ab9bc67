/*
 * Shows a feed-item search result through a CellFeedPhoto built with false as its constructor
 * argument. The resource ID, View and Context are forwarded to that cell, and BindData gives it
 * the feeditem field of the SearchResponseItem.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native.Droid
{
    public class CellFeedPhotoSearchShim : CoreCell<SearchResponseItem>
    {
        CellFeedPhoto _cellFeedPhoto;

        public override int ResourceID
        {
            get
            {
                return _cellFeedPhoto.ResourceID;
            }
        }

        public override View View
        {
            get
            {
                return _cellFeedPhoto.View;
            }

            set
            {
                _cellFeedPhoto.View = value;
            }
        }

        public override Context Context
        {
            get
            {
                return base.Context;
            }

            set
            {
                // Context reaches the inner cell only through this setter.
                base.Context = value;
                _cellFeedPhoto.Context = value;
            }
        }

        public CellFeedPhotoSearchShim() : base(nameof(CellFeedPhotoSearchShim))
        {
            // The inner cell is created once per wrapper and is never replaced, so each later
            // BindData rebinds the same instance.
            _cellFeedPhoto = new CellFeedPhoto(false);
        }

        public override void BindData(object owner, Context context, SearchResponseItem data)
        {
            this.ExecuteMethod("BindCellData", () =>
            {
                _cellFeedPhoto.BindData(owner, context, data.feeditem);
            });
        }
    }
}
