/*
 * Lets a CellFeedPhoto render inside a list of GroupItem. The inner cell is built with the manager
 * flag and receives the layout id, view and context, and binding hands it the item's activity feed
 * item.
 */
using Android.Views;
using Android.Content;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Android.Graphics;
using Android.Widget;

namespace Talrolio.Native.Droid
{
	public class CellFeedPhotoGroupShim : CoreCell<GroupItem>
	{
		private CellFeedPhoto _actualCell = null;

		public CellFeedPhotoGroupShim(bool isManager) : base("CellFeedPhotoGroupShim")
		{
			_actualCell = new CellFeedPhoto(isManager);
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
			// Sets both contexts so the inner cell sees the same one as the wrapper.
			set => base.Context = _actualCell.Context = value; 
		}

        public override void BindData(object owner, Context context, GroupItem data)
		{
		    ExecuteMethod("BindCellData", () =>
            {
                _actualCell.BindData(owner, context, data.activity.feeditem);
            });
		}
    }
}
