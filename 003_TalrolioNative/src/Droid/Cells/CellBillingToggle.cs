/*
 * Shows a billing setting as a row with a toggle glyph. BindData writes the item's text and picks
 * the glyph and its colour from bool_value and negative. A tap on vwRoot, wired once, passes the
 * bound item to the owning BillingActivity's ViewModel.ToggleSetting.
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
	public class CellBillingToggle : CoreCell<BillingItem>
	{
		private bool _initialized;
		private BillingActivity _activity;

		public CellBillingToggle()
			: base("CellBillingToggle")
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.celltemplate_billing_toggle;
			}
		}

		protected TextView lblText
		{
			get
			{
				return GetControl<TextView>(Resource.Id.lblText);
			}
		}
		protected TextView icnToggle
		{
			get
			{
				return GetControl<TextView>(Resource.Id.icnToggle);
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
				_activity = owner as BillingActivity;

				EnsureInitialized();

				Data = data;
				lblText.Text = data.text.TrimSafe();

				// Colour choice: bool_value true with negative true uses COLOR_Red, true with
				// negative false uses COLOR_Green, and bool_value false uses a fixed hex colour
				// whatever negative is.
				if (data.bool_value)
				{
					icnToggle.Text = "\uf205";
					if (Data.negative)
					{
						icnToggle.SetTextColor(CoreAssumptions.COLOR_Red.ConvertHexToColor());
					}
					else
					{
						icnToggle.SetTextColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
					}
				}
				else
				{
					icnToggle.Text = "\uf204";
					icnToggle.SetTextColor("#1A171B".ConvertHexToColor());
				}
			});
		}

		protected void DoToggle()
		{
			ExecuteMethod(nameof(DoToggle), () =>
			{
				// In this cell the glyph and colour are set only in BindData, so the row shows the
				// new state once it is bound again.
				_activity.ViewModel.ToggleSetting(Data);
			});
		}

		void vwRoot_Click(object sender, EventArgs e)
		{
			DoToggle();
		}
	}
}
