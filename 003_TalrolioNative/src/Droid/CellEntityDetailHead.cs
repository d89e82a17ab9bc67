/*
 * Binds an EntityDetail to a header row. It shows the name of the detail's starting group and
 * colours the header background by the detail's rating. BindData runs the one-time guard, stores
 * the data and owning activity, then picks the colour through a switch on the rating.
 */
using Android.Content;
using Android.Views;
using Android.Widget;

using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellEntityDetailHead : CoreCell<EntityDetail>
	{
		public CellEntityDetailHead() : base("CellEntityDetailHead")
		{
		}

		public override int ResourceID => Resource.Layout.CellEntityDetailHead;

		#region Outlets & Variables

		protected LinearLayout vwHeader { get { return this.GetControl<LinearLayout>(Resource.Id.vwHeader); } }
		protected TextView lblHeader { get { return this.GetControl<TextView>(Resource.Id.lblHeader); } }

		EntityDetailActivity _activity;
		bool _initialized;

		#endregion


		#region Methods

		private void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized",() => {
				if (_initialized)
				{
					return;
				}
				_initialized = true;

			});
		}

		public override void BindData(object owner, Context context, EntityDetail data)
		{
			ExecuteMethod("BindData",() => {
				EnsureInitialized();

				Data = data;
				_activity = owner as EntityDetailActivity;
				lblHeader.Text = data.group_start.name;

				// Both views are forced visible on every bind, whatever state they were in before.
				vwHeader.SetGone(false);
				lblHeader.SetGone(false);

				var darkColor = "";
				// A null rating counts as 0 through GetValueOrDefault. Ratings 3 and 4 and any
				// unlisted value, such as 7 or -1, take the red default branch.
				switch (data.rating.GetValueOrDefault())
				{
					case 0:
						darkColor = "#7e7e7e";
						break;
					case 1:
						darkColor = CoreAssumptions.COLOR_EntityGreen;
						break;
					case 2:
						darkColor = CoreAssumptions.COLOR_EntityOrange;
						break;
					case 3:
					case 4:
					default:
						darkColor = CoreAssumptions.COLOR_EntityRed;
						break;
				}
				vwHeader.SetBackgroundColor(darkColor.ConvertHexToColor());
			});
		}

		#endregion


		#region Events


		#endregion
	}
}
