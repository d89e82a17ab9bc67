using Talrolio.SDK;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native.Droid
{
    public class CellEntrySearchShim : CoreCell<SearchResponseItem>
    {
        CellForumEntry _cellActual;

        public CellEntrySearchShim() : base("CellEntrySearchShim")
        {
            _cellActual = new CellForumEntry(true);
        }

        public override int ResourceID { get { return _cellActual.ResourceID; } }

        public override Android.Views.View View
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

        public override Android.Content.Context Context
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

        // CellInitializer: Start

        public override void BindData(object owner, Android.Content.Context context, SearchResponseItem data)
        {
            ExecuteMethod("BindCellData", delegate
            {
                _cellActual.BindData(owner, context, data.entry);
            });
        }
        // CellInitializer: End - Do not edit or remove this line

    }
}
