/*
 * Presents a remark search result via a CellRemarkText. ResourceID and View delegate to it, a
 * Context set here is stored on both the wrapper and the inner cell, and BindData passes
 * data.remark to it.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{   
	public class CellRemarkSearchShim : CoreCell<SearchResponseItem>
    {
        CellRemarkText _cellActual;

        /// <summary>
        /// This wrapper always reports the same layout as CellRemarkText.
        /// </summary>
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

        public CellRemarkSearchShim() : base(nameof(CellRemarkSearchShim))
        {
            _cellActual = new CellRemarkText();
        }

        public override void BindData(object owner, Context context, SearchResponseItem data)
        {
            this.ExecuteMethod("BindCellData", () =>
            {
                // The inner cell binds the remark, not the whole result.
                _cellActual.BindData(owner, context, data.remark);
            });
        }
    }
}
