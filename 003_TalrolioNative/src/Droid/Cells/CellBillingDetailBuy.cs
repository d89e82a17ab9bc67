/*
 * Drives the buy row of a billing detail screen. BindData fills the button, description and price
 * from the item, enables the button from its ready flag and calls SetGone(true) on the progress
 * bar. The click handler, wired once, asks the owning BillingDetailActivity to Redeem or Purchase
 * and hands it OnPurchasing and OnPurchaseMessage as callbacks, which then switch the button and
 * progress bar and replace the description text.
 */
using System;
using Android.App;
using Android.Content;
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
	public class CellBillingDetailBuy : CoreCell<BillingDetailItem>
	{
		private bool _initialized;
		/// <summary>
		/// The owner is captured on each bind and used by the click handler; it is null when the
		/// owner is not a BillingDetailActivity.
		/// </summary>
		private BillingDetailActivity _activity;

		public CellBillingDetailBuy()
			: base("CellBillingDetailBuy")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_detail_buy;
			}
		}

		protected Button btnPurchase
		{
			get
			{
				return GetControl<Button>(Resource.Id.btnPurchase);
			}
		}
		protected TextView lblPrice
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblPrice);
			}
		}
		protected TextView lblDescription
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblDescription);
			}
		}
		protected ProgressBar aiProgress
		{
			get
			{
				return GetControl<ProgressBar>(Resource.Id.aiProgress);
			}
		}

		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (_initialized) return;
				_initialized = true;

				// Subscribing behind the flag keeps one handler per instance; if a rebind added a
				// second subscription, one tap would start two purchases.
				btnPurchase.Click += btnPurchase_Click;

			});
		}

		public override void BindData(object owner, Context context, BillingDetailItem data) 
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();

				Data = data;
				this._activity = owner as BillingDetailActivity;

				btnPurchase.Text = data.text;
				lblDescription.Text = data.desc;
				lblPrice.Text = data.ui_price;
				btnPurchase.Enabled = data.ready;
				aiProgress.SetGone(true);
			});
		}

		void btnPurchase_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(btnPurchase_Click), () =>
			{
				// The redeem value on the bound item picks Redeem; otherwise Purchase is called
				// with the same two callbacks.
				if (Data.redeem)
				{
					_activity.Redeem(OnPurchasing, OnPurchaseMessage);
				}
				else
				{
					_activity.Purchase(OnPurchasing, OnPurchaseMessage);
				}
			});
		}

		protected void OnPurchaseMessage(string message)
		{
			// The callbacks are handed to the activity, which decides when they run, and they go
			// through ExecuteMethodOnMainThread rather than ExecuteMethod.
			ExecuteMethodOnMainThread(nameof(OnPurchaseMessage), () =>
			{
				lblDescription.Text = message;
			});
		}

		protected void OnPurchasing(bool purchasing)
		{
			ExecuteMethodOnMainThread(nameof(OnPurchasing), () =>
			{
				if (purchasing)
				{
					btnPurchase.Enabled = false;
					aiProgress.SetGone(false);
				}
				else
				{
					// Ending a purchase re-enables the button whatever ready value BindData
					// applied.
					btnPurchase.Enabled = true;
					aiProgress.SetGone(true);
				}
			});
		}
	}
}
