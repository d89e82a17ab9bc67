/*
 * Shows one delegate of an occasion as a name with a check glyph and lets the user toggle the
 * delegate's included flag. BindData sets the text and glyph from the item; a tap on either view
 * flips the flag on the shared model and binds again. Both the text color and the toggle depend on
 * whether the occasion's response carries a merged response id: with one, the row is drawn in the
 * active color and taps change nothing.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellOccasionDelegate : CoreCell<OccasionUIModel>
	{
		#region Fields

		/// <summary>
		/// Glyphs shown in lblCheck for an excluded and an included delegate.
		/// </summary>
		const string CHECK_OPEN = "\uF096";
		const string CHECK_SELECTED = "\uF046";

		bool _initialized;

		#endregion

		#region Constructors

		public CellOccasionDelegate() : base("CellOccasionDelegate")
		{
		}

		#endregion

		#region Properties

		public override int ResourceID { get { return Resource.Layout.CellOccasionDelegate; } }
		protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
		protected TextView lblCheck { get { return GetControl<TextView>(Resource.Id.lblCheck); } }
		public object Owner { get; set; }

		#endregion

		#region Methods

		void EnsureInitialized()
		{
			ExecuteMethod (nameof (EnsureInitialized), delegate
			{
				if (_initialized) { return; }
				_initialized = true;

				lblCheck.Click += lblCheck_Click;
				lblText.Click += lblCheck_Click;
			});
		}

		public override void BindData (object owner, Context context, OccasionUIModel data)
		{
			ExecuteMethod (nameof (BindData), delegate
			{
				EnsureInitialized();
				Data = data;
				Owner = owner;

				lblText.Text = data.Delegate.display_name.Trim ();

				if (data.Occasion.occasion_response == null || !data.Occasion.occasion_response.occasion_response_id_merged.HasValue) {
					lblText.SetTextColor (Color.Black);
				} else {
					lblText.SetTextColor (CoreAssumptions.COLOR_Active.ConvertHexToColor());
				}

				if (data.Delegate.included) {
					lblCheck.Text = CHECK_SELECTED;
				} else {
					lblCheck.Text = CHECK_OPEN;
				}
			});
		}

		void ToggleChecked()
		{
			ExecuteMethod (nameof (ToggleChecked), delegate {

				// Same test as the color choice in BindData, so only rows drawn in black can be
				// toggled; the flag lives on the item, so the change outlasts recycling of the
				// cell.
				if (Data.Occasion.occasion_response == null || !Data.Occasion.occasion_response.occasion_response_id_merged.HasValue) {
					Data.Delegate.included = !Data.Delegate.included;
					BindData (Owner, Context, Data);
				}
			});
		}

		#endregion

		#region Events

		void lblCheck_Click (object sender, EventArgs e)
		{
			ToggleChecked ();
		}

		#endregion

	}

}
