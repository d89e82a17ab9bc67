/*
 * Wraps a CellForm so a GroupItem list can show it: layout id, view and context go straight to the
 * inner cell, and binding hands it the item's activity form.
 */
using Android.Views;
using Android.Content;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Android.Graphics;
using Android.Widget;

namespace Talrolio.Native.Droid
{
	public class CellFormGroupShim : CoreCell<GroupItem>
	{
		private CellForm _actualCell = null;

		public CellFormGroupShim() : base("CellFormGroupShim")
		{
			_actualCell = new CellForm();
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
			set => base.Context = _actualCell.Context = value; 
		}

        public override void BindData(object owner, Context context, GroupItem data)
		{
		    ExecuteMethod("BindCellData", () =>
            {
                // Assumes data.activity is set; only its form reaches the inner cell.
                _actualCell.BindData(owner, context, data.activity.form);
            });
		}
    }
}
