/*
 * Lets a search result row reuse the message header cell. This cell owns a CellMessageHeader,
 * forwards its layout id, view and context to it, and binds it with the search item's message. The
 * list therefore inflates and fills the header layout, while this cell only passes things along.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{   
	/// <summary>
	/// Adapts the message header cell to search rows (after the project's other search shims).
	/// </summary>
	public class CellMessageHeaderSearchShim : CoreCell<SearchResponseItem>
    {
        CellMessageHeader _cellActual;

        public override int ResourceID
        {
            get
            {
                return _cellActual.ResourceID;
            }
        }

        /// <summary>
        /// The view is stored on the inner cell, so the controls it looks up are found in the same
        /// view the list assigned here.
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
                // The context is set on both cells because the inner cell's own binding runs with
                // its own context.
                base.Context = value;
                _cellActual.Context = value;
            }
        }


        public CellMessageHeaderSearchShim() : base(nameof(CellMessageHeaderSearchShim))
        {
            _cellActual = new CellMessageHeader();
        }

        public override void BindData(object owner, Context context, SearchResponseItem data)
        {
            this.ExecuteMethod("BindCellData", () =>
            {
                _cellActual.BindData(owner, context, data.message);
            });
        }
    }
}
