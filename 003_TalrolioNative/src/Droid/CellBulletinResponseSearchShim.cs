/*
 * Lets the search list reuse the bulletin cell. ResourceID and View are read from and written to
 * an inner CellBulletinResponse, Context is set on both, and BindData hands the inner cell the
 * bulletin part of the SearchResponseItem.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{   
	public class CellBulletinResponseSearchShim : CoreCell<SearchResponseItem>
    {
        CellBulletinResponse _actualCell;

        public override int ResourceID
        {
            get
            {
                return _actualCell.ResourceID;
            }
        }

        public override View View
        {
            get
            {
                return _actualCell.View;
            }

            set
            {
                _actualCell.View = value;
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
                // Both must receive the value, since this wrapper's getter reads the base copy
                // while the inner cell keeps its own.
                base.Context = value;
                _actualCell.Context = value;
            }
        }

        public CellBulletinResponseSearchShim() : base(nameof(CellBulletinResponseSearchShim))
        {
            _actualCell = new CellBulletinResponse();
        }

        public override void BindData(object owner, Context context, SearchResponseItem data)
        {
            this.ExecuteMethod("BindCellData", () =>
            {
                // data.bulletin is passed as is, so a result with no bulletin reaches the inner
                // cell as null.
                _actualCell.BindData(owner, context, data.bulletin);
            });
        }
    }
}
