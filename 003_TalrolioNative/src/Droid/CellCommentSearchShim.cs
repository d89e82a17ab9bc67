/*
 * Wraps a CellCommentText so a search result can be shown as a comment. The resource ID and View
 * go straight to the inner cell, Context is stored on both the wrapper and the inner cell, and
 * binding passes only data.comment along.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{
    public class CellCommentSearchShim : CoreCell<SearchResponseItem>
    {

        /// <summary>
        /// The wrapped cell owns the layout and the view; this class holds no view of its own.
        /// </summary>
        CellCommentText _cellActual;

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

        public CellCommentSearchShim() : base(nameof(CellCommentSearchShim))
        {
            _cellActual = new CellCommentText();
        }

        public override void BindData(object owner, Context context, SearchResponseItem data)
        {
            this.ExecuteMethod("BindCellData", () =>
            {
                // The owner and context given here are passed through unchanged, next to the
                // comment.
                _cellActual.BindData(owner, context, data.comment);
            });
        }
    }
}
