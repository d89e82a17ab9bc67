/*
 * Adapts a bulletin response cell to lists of GroupItem: layout id, view and context are forwarded
 * to an inner CellBulletinResponse, and binding passes it only the item's activity bulletin.
 */
using Android.Views;
using Android.Content;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Android.Graphics;
using Android.Widget;

namespace Talrolio.Native.Droid
{
	public class CellBulletinResponseGroupShim : CoreCell<GroupItem>
	{
		private CellBulletinResponse _actualCell = null;

		public CellBulletinResponseGroupShim() : base("CellBulletinResponseGroupShim")
		{
			_actualCell = new CellBulletinResponse();
		}

		public override int ResourceID => _actualCell.ResourceID;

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
			get => base.Context;
			// The chained assignment gives the wrapper and the inner cell the same context.
			set => base.Context = _actualCell.Context = value; 
		}

        public override void BindData(object owner, Context context, GroupItem data)
		{
		    ExecuteMethod("BindCellData", () =>
            {
                _actualCell.BindData(owner, context, data.activity.bulletin);
            });
		}
    }
}
