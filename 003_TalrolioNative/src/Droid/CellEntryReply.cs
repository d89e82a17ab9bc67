/*
 * Shows one reply inside the horizontal replies list of a forum-entry cell and hands taps on it
 * back to that owning cell. On each bind it stores the reply, captures the owner as a
 * CellForumEntry and fills the handle label. The click handler is attached once per holder and
 * detached in Dispose. A tap goes to the owner's search activity when the owner sits in search
 * results, and otherwise to the owner's DoViewReply.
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
	public class CellEntryReply : CoreViewHolderCell<EntryReply>
	{
		#region "Constructors"

		/// <summary>
		/// Replaced on every bind from the owner argument; if the owner is not a CellForumEntry it
		/// is null and taps on the reply do nothing.
		/// </summary>
		private CellForumEntry _ownerCell;

		public CellEntryReply() : base("CellEntryReply")
		{
		}

		#endregion

		#region "Outlets"

		protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected TextView lblHandle { get { return this.GetControl<TextView>(Resource.Id.lblHandle); } }

		#endregion

		#region "Properties"

		/// <summary>
		/// Holders are rebound many times, so this flag keeps EnsureInitialized from subscribing
		/// vwRoot_Click again; a second subscription would fire the handler twice per tap.
		/// </summary>
		private bool _initialized;
		public bool PreventSelfHighlight { get; set; }

		#endregion

		public override void OnViewCreated(View view)
		{
			ExecuteMethod("OnViewCreated", () =>
			{
				base.OnViewCreated(view);
			});
		}

		public override void BindData(object owner, Context context, EntryReply data)
		{
			ExecuteMethod("BindData", () =>
			{
				Data = data;
				_ownerCell = owner as CellForumEntry;

				EnsureInitialized(owner, context);

				lblHandle.Text = data.GetAccountHandleOrName();

			});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removes the single subscription made in EnsureInitialized.
				vwRoot.Click -= vwRoot_Click;
			}

			base.Dispose(disposing);
		}

		protected void EnsureInitialized(object owner, Context context)
		{
			ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized) return;
				_initialized = true;

				vwRoot.Click += vwRoot_Click;
			});
		}

		protected void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod("vwRoot_Click", () =>
			{
				// In search results the owning entry, not this reply, is reported as the
				// selection; in a thread view the reply is opened through the owner.
				if (_ownerCell != null && _ownerCell._searchActivity != null)
				{
					_ownerCell._searchActivity.CellSelected(_ownerCell.Data);
				}
				else if (_ownerCell != null)
				{
					_ownerCell.DoViewReply(this.Data);
				}
			});
		}
	}
}
