/*
 * Renders a program-remark search hit with a CellProgramRemarkText. The layout ID and View come
 * from that cell, Context is pushed into both it and the base class, and BindData forwards
 * data.programremark.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{   
	public class CellProgramRemarkSearchShim : CoreCell<SearchResponseItem>
    {
        CellProgramRemarkText _cellActual;

        public override int ResourceID
        {
            get
            {
                return _cellActual.ResourceID;
            }
        }

        /// <summary>
        /// The View setter writes into the inner cell, so a view assigned to this wrapper becomes
        /// the inner cell's view.
        /// </summary>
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

        public CellProgramRemarkSearchShim() : base(nameof(CellProgramRemarkSearchShim))
        {
            _cellActual = new CellProgramRemarkText();
        }

        public override void BindData(object owner, Context context, SearchResponseItem data)
        {
            this.ExecuteMethod("BindCellData", () =>
            {
                // Only the programremark part of the result is used; the other fields are ignored.
                _cellActual.BindData(owner, context, data.programremark);
            });
        }
    }
}
