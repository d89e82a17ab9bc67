/*
 * Renders a section's text as a list with one item per line, numbered when the section kind is
 * bullet_number and bulleted otherwise.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;

namespace Talrolio.Native.Droid
{
	public class CellProgramTextBullet : CoreCell<ProgramSection>
	{
		bool _initialized;

		public CellProgramTextBullet() : base("CellProgramTextBullet")
		{
		}

		public override int ResourceID { get { return Resource.Layout.CellProgramTextBullet; } }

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

				// Tabs become three spaces, carriage returns are dropped and empty lines removed,
				// so "a\n\nb" yields two items numbered 1 and 2 with no gap.
				var lines = data.text.Replace("\t", "   ").Replace("\r", "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
				var spannables = new SpannableString[lines.Length];
				for (int i = 0; i < lines.Length; i++) {
					var spannable = lines[i];
					// Each item gets its own newline so the joined text breaks between items,
					// while the span covers only the line's own text.
					var spannableString = new SpannableString(spannable + "\n");
					if (data.kind == ProgramSectionKind.bullet_number) {
						spannableString.SetSpan(new NumberedSpan(30, 30, i + 1), 0, spannable.Length, 0);
					} else {
						// 15 is the gap width between bullet and text.
						spannableString.SetSpan(new BulletSpan(15), 0, spannable.Length, 0);
					}
					spannables[i] = spannableString;
				}
				lblText.TextFormatted = TextUtils.ConcatFormatted(spannables);

			});
		}
	}
}
