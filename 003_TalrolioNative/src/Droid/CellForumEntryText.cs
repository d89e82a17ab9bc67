/*
 * Minimal list cell that shows only an entry's text in the CellForumEntryText layout. Binding
 * stores the entry and the owner cast to a thread-detail activity, then sets the text label.
 */
using System;
using Android.Content;
using Android.Views;
using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Android.Widget;

namespace Talrolio.Native.Droid
{
	public class CellForumEntryText : CoreCell<Entry>
	{
		private bool _initialized;

		ThreadDetailActivity _activity;

		public CellForumEntryText() : base("CellForumEntryText")
		{
		}

		#region "Outlets"

		protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }

		#endregion

		#region "CoreCell"

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.CellForumEntryText;
			}
		}

		#endregion

		/// <summary>
		/// Only sets the flag; no handlers are attached, so this cell reacts to no taps.
		/// </summary>
		void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized) return;
				_initialized = true;

			});
		}

		public override void BindData(object owner, Context context, Entry item)
		{
			ExecuteMethod("BindData", () =>
			{
				EnsureInitialized();

				Data = item;
				_activity = owner as ThreadDetailActivity;

				lblText.Text = item.text;
			});
		}


		void vwRoot_Click(object sender, EventArgs e)
		{
		}
	}
}
