/*
 * A list cell that shows one topic tag's name and, when tapped, asks the CellForumThread it
 * belongs to to filter by that tag. BindData stores the tag, hooks the click handler once, records
 * the owner cell and fills the label, and Dispose unhooks the handler.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using System;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.ViewModel;

namespace Talrolio.Native.Droid
{
	public class CellForumTag : CoreViewHolderCell<TopicTag>
	{
        public CellForumTag() : base("CellForumTag")
        {
        }

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }

        public bool PreventSelfHighlight { get; set; }

		/// <summary>
		/// Replaced on every bind; null when the owner is not a CellForumThread, in which case taps
		/// do nothing.
		/// </summary>
		private CellForumThread _ownerCell;
        private bool _initialized;

        // --- Create ------------------------------

        public override void OnViewCreated(View view)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
				base.OnViewCreated(view);
            });
        }

        public override void BindData(object owner, Context context, TopicTag data)
		{
            ExecuteMethod(nameof(BindData), () =>
            {
                // Data is set first because the click handler reads it to know which tag was
                // tapped.
                this.Data = data;

                EnsureInitialized(owner, context);

                _ownerCell = owner as CellForumThread;

                this.lblText.Text = data.name;
            });
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                vwRoot.Click -= vwRoot_Click;
            }
            base.Dispose(disposing);
        }

        protected void EnsureInitialized(object owner, Context context)
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                // A recycled cell is bound many times; the flag keeps the Click handler from being
                // added more than once.
                if (_initialized) { return; }
                _initialized = true;

				vwRoot.Click += vwRoot_Click;
            });
        }

        // --- UI -----------------------------

        protected void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwRoot_Click), () =>
            {
                if (_ownerCell != null)
                {
                    _ownerCell.DoTagFilter(this.Data);
                }
            });
        }
    }
}
