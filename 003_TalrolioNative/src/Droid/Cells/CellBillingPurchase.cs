/*
 * Shows a plan in the billing list with a purchase button. BindData records the owning
 * BillingActivity, writes the plan name through TrimSafe, and uses the item text as the button
 * caption. The button's click, wired once, builds a BillingDetailActivity route from the
 * activity's Route.Faction and the item's plan and starts it through the owner.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio;
using Talrolio.Native.ViewModel;

namespace Talrolio.Native.Droid.Cells
{
	public class CellBillingPurchase : CoreCell<BillingItem>
	{
		private bool _initialized;
		private BillingActivity _activity;

		public CellBillingPurchase()
			: base("CellBillingPurchase")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_purchase;
			}
		}

		protected TextView lblText
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblText);
			}
		}
		protected Button btnPurchase
		{
			get
			{
				return GetControl<Button>(Resource.Id.btnPurchase);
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

				// This cell attaches its handler to btnPurchase and nothing to vwRoot. The flag
				// stops rebinds from stacking subscriptions, which would start the detail activity
				// more than once per tap.
				btnPurchase.Click += btnPurchase_Click;
			});
		}

		public override void BindData(object owner, Context context, BillingItem data) 
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				_activity = owner as BillingActivity;

				EnsureInitialized();

				Data = data;
				lblText.Text = data.plan.name.TrimSafe();
				btnPurchase.Text = data.text;
			});
		}

		protected void NavigateToPurchase()
		{
			ExecuteMethod(nameof(NavigateToPurchase), () =>
			{
				var route = BillingDetailActivity.CreateRoute(_activity.Route.Faction, Data.plan);
				_activity.StartActivity<BillingDetailActivity, BillingDetailActivity.RouteInfo>(route);
			});
		}

		void btnPurchase_Click(object sender, EventArgs e)
		{
			NavigateToPurchase();
		}
	}
}
