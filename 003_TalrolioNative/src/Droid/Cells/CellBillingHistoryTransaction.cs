/*
 * Formats one earning or redemption in the billing history list into header, date and points
 * labels. BindData checks Earning first and Redemption second, so an item with both shows as an
 * earning, and each date goes through ToLocalSimpleTimeStamp.
 */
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
	public class CellBillingHistoryTransaction : CoreCell<BillingHistoryItem>
	{
		private bool _initialized;

		public CellBillingHistoryTransaction()
			: base("CellBillingHistoryTransaction")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_history_transaction;
			}
		}

		protected TextView lblHeader
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblHeader);
			}
		}
		protected TextView lblDate
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblDate);
			}
		}
		protected TextView lblPoints
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblPoints);
			}
		}

		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (_initialized) return;
				_initialized = true;
			});
		}

		public override void BindData(object owner, Context context, BillingHistoryItem data) 
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();

				Data = data;

				// Earning example: earning_value 50 and earning_name points give "+50 points",
				// with the header from GetLocalizedText for SurveyCompleted, given "Survey
				// Completed" as its second argument.
				if (data.Earning != null)
				{
					lblHeader.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.SurveyCompleted, "Survey Completed");
					lblDate.Text = data.Earning.stamp_utc.ToLocalSimpleTimeStamp();
					lblPoints.Text = $"+{data.Earning.earning_value} {data.Earning.earning_name}";
				}
				else if (data.Redemption != null)
				{
					// Redemption example: desired_quantity 2, plan_name Gold and total_redeemed
					// 300 give the header "2x Gold" and the points "-300" followed by
					// earning_name. When neither Earning nor Redemption is set, none of the three
					// labels is written during this bind.
					lblHeader.Text = $"{data.Redemption.desired_quantity}x {data.Redemption.plan_name}";
					lblDate.Text = data.Redemption.stamp_utc.ToLocalSimpleTimeStamp();
					lblPoints.Text = $"-{data.Redemption.total_redeemed} {data.Redemption.earning_name}";
				}
			});
		}
	}
}
