/*
 * Adapts a search result to the assignment cell. Every layout, view and context request is
 * forwarded to an inner CellAssignment. Binding takes the assignment out of the SearchResponseItem
 * and wraps it in a new ProgramItem, which is the type the inner cell's BindData takes.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{   
	public class CellAssignmentSearchShim : CoreCell<SearchResponseItem>
    {
        CellAssignment _cellActual;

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
                // Context is kept on both this wrapper and the inner cell so each sees the same
                // value; View, by contrast, lives only in the inner cell.
                base.Context = value;
                _cellActual.Context = value;
            }
        }


        public CellAssignmentSearchShim() : base(nameof(CellAssignmentSearchShim))
        {
            _cellActual = new CellAssignment();
        }

        public override void BindData(object owner, Context context, SearchResponseItem data)
        {
            this.ExecuteMethod("BindCellData", () =>
            {
                // Only the assignment field is set on the new ProgramItem; its other fields stay
                // as its constructor leaves them.
                _cellActual.BindData(owner, context, new ProgramItem() { assignment = data.assignment });
            });
        }
    }
}
