/*
 * Shows a program section's text in one label, trimmed of leading and trailing whitespace and
 * replaced in full on every bind.
 */
using System;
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
	public class CellProgramTextDetail : CoreCell<ProgramSection>
	{
		bool _initialized;

		public CellProgramTextDetail() : base("CellProgramTextDetail")
		{
		}

		public override int ResourceID { get { return Resource.Layout.CellProgramTextDetail; } }

		protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }

		void EnsureInitialized()
		{
			ExecuteMethod (nameof (EnsureInitialized), delegate {
				if(_initialized) { return; }
				_initialized = true; 
			});
		}

		public override void BindData (object owner, Context context, ProgramSection data)
		{
			ExecuteMethod (nameof (BindData), delegate
			{
				EnsureInitialized();
				Data = data;

				// Trimming drops blank lines and spaces at both ends of the text but keeps those
				// between paragraphs.
				lblText.Text = data.text.Trim();

			});
		}
	}
}
