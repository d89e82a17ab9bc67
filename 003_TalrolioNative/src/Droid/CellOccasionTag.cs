/*
 * Displays an IDPair as a tappable tag. A tap asks the owning OccasionsFragment's view model to
 * apply that pair as the filter tag. BindData stores the pair and owner before EnsureInitialized
 * attaches the click handler once, and Dispose detaches it.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System;

using Talrolio.SDK;

namespace Talrolio.Native.Droid
{
	public class CellOccasionTag : CoreViewHolderCell<IDPair>
	{
		public CellOccasionTag() : base("CellOccasionTag")
		{
		}


		#region Outlets & Variables

		protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }
		protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout>(Resource.Id.vwRoot); } }

        public bool PreventSelfHighlight { get; set; }

        OccasionsFragment _owner;
		bool _initialized;

		#endregion


		public override void OnViewCreated(View view)
		{
			ExecuteMethod("OnViewCreated",() => {
				base.OnViewCreated(view);
			});
		}

		public override void BindData(object owner, Context context, IDPair data)
		{
			ExecuteMethod("BindData",() => {
				Data = data;
				// The cast yields null when the owner is not an OccasionsFragment, and in that
				// case taps do nothing.
				_owner = owner as OccasionsFragment;
				EnsureInitialized(owner, context);

				lblText.Text = data.name;
			});
		}

		/// <summary>
		/// The Click handler is detached only on managed disposal, before base disposal releases
		/// the view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unsubscribe from events
				vwRoot.Click -= vwRoot_Click;
			}

			base.Dispose(disposing);
		}

		#region Methods


		/// <summary>
		/// Guarded by _initialized, so repeated binds on the same holder attach the Click handler
		/// only once.
		/// </summary>
		protected void EnsureInitialized(object owner, Context context)
		{
			ExecuteMethod("EnsureInitialized",() => {
				if (_initialized)
				{
					return;
                }
				_initialized = true;

				// wire up events
				vwRoot.Click += vwRoot_Click;

			});
		}

		#endregion


		#region Events

		protected void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod("vwRoot_Click",() => {
				if (_owner != null)
				{
					// Data is the pair stored by the latest BindData, so a tap always applies the
					// tag currently shown.
					_owner.ViewModel.SetFilterTag(Data, true);
				}
			});
		}
		#endregion
	}
}
