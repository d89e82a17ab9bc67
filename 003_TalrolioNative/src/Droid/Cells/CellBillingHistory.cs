/*
 * Shows a tappable history row in the billing list. BindData records the owning BillingActivity
 * and the item's text. A click on vwRoot, wired once, builds a BillingHistoryActivity route from
 * the activity's Route.Faction and the item's redemptions and starts that activity through the
 * owner, so the owner must be a BillingActivity with a Route before the row is tapped.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio;
using Talrolio.Native.ViewModel;
using Java.Lang;

namespace Talrolio.Native.Droid.Cells
{
	public class CellBillingHistory : CoreCell<BillingItem>
	{
		private BillingActivity _activity;

		private bool _initialized;

		public CellBillingHistory()
			: base("CellBillingHistory")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_history;
			}
		}

		protected TextView lblText
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblText);
			}
		}
		protected LinearLayout vwRoot
		{
			get
			{
				return GetControl<LinearLayout>(Resource.Id.vwRoot);
			}
		}

		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (_initialized) return;
				_initialized = true;

				vwRoot.Click += vwRoot_Click;
			});
		}

		public override void BindData(object owner, Context context, BillingItem data) 
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				// This is captured before EnsureInitialized and refreshed on every bind, so a
				// click uses the latest owner; an owner of any other type leaves it null.
				_activity = owner as BillingActivity;

				EnsureInitialized();

				Data = data;
				lblText.Text = data.text.TrimSafe();
			});
		}

		protected void NavigateToHistory()
		{
			ExecuteMethod(nameof(NavigateToHistory), () =>
			{
				var route = BillingHistoryActivity.CreateRoute(_activity.Route.Faction, Data.redemptions);
				_activity.StartActivity<BillingHistoryActivity, BillingHistoryActivity.RouteInfo>(route);
			});
		}

		void vwRoot_Click(object sender, EventArgs e)
		{
			NavigateToHistory();
		}
	}
}
