/*
 * Puts an occasion found by search into a CellOccasionEvent. The wrapper reports that cell's
 * ResourceID, reads and writes its View, copies any Context set here into it, and binds it with
 * data.occasion.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{   
	public class CellOccasionEventSearchShim : CoreCell<SearchResponseItem>
    {
        /// <summary>
        /// Created in the constructor, so it is not null by the time any property or BindData is
        /// reached.
        /// </summary>
        CellOccasionEvent _cellActual;

        public override int ResourceID
        {
            get
            {
                return _cellActual.ResourceID;
            }
        }

        public override View View
        {
            get
            {
                return _cellActual.View;
            }

            set
            {
                _cellActual.View = value;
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
                base.Context = value;
                _cellActual.Context = value;
            }
        }

        public CellOccasionEventSearchShim() : base(nameof(CellOccasionEventSearchShim))
        {
            _cellActual = new CellOccasionEvent();
        }

        public override void BindData(object owner, Context context, SearchResponseItem data)
        {
            this.ExecuteMethod("BindCellData", () =>
            {
                // A result whose occasion field is null is still handed on, and the inner cell
                // receives null.
                _cellActual.BindData(owner, context, data.occasion);
            });
        }
    }
}
