/*
 * Shows a GroupItem's trimmed text in a wrapped-text layout; the initialization step only sets its
 * flag.
 */
using System;
using Android.Content;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellGroupText : CoreCell<GroupItem>
	{
		private bool _initialized = false;

		public CellGroupText() : base("CellBulletinText")
		{
		}

		public override int ResourceID => Resource.Layout.cell_item_wrapped_text;

		protected TextView lblText
		{
			// The text goes into the layout's lblSummary view.
			get { return GetControl<TextView>(Resource.Id.lblSummary); }
		}

		private void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized)
				{
					return;
				}

				_initialized = true;
			});
		}

		public override void BindData(object owner, Context context, GroupItem data)
		{
			ExecuteMethod("BindData", () =>
			{
				this.EnsureInitialized();

				this.Data = data;

				// text must be non-null, since it is trimmed without a null check.
				this.lblText.Text = data.text.Trim();
			});
		}
	}
}
