/*
 * Shows a program item's text in one label, replaced in full on every bind.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellProgramText : CoreCell<ProgramItem>
	{
		bool _initialized;

		public CellProgramText() : base("CellProgramText")
		{
		}

		public override int ResourceID { get { return Resource.Layout.CellProgramText; } }

		protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }

		void EnsureInitialized()
		{
			ExecuteMethod (nameof (EnsureInitialized), delegate {
				if(_initialized) { return; }
				_initialized = true;
			});
		}

		public override void BindData (object owner, Context context, ProgramItem data)
		{
			ExecuteMethod (nameof (BindData), delegate
			{
				EnsureInitialized();
				Data = data;

				// The text is assigned as is, without the trimming the detail-text cell applies.
				lblText.Text = data.text;
			});

		}
	}
}
