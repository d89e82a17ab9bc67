/*
 * Renders the list row that lets the user load older remarks. The first bind sets the localized
 * load-previous label and hooks the row click once, and every bind records the owning
 * OccasionRemarksActivity. A click asks that activity's view model for more data and passes
 * OnGettingMore as its callback. OnGettingMore switches the label to a loading text while fetching
 * and back afterwards, on the main thread.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellOccasionRemarkLoad : CoreCell<OccasionRemark>
	{
		/// <summary>
		/// Guards EnsureInitialized so the click handler is attached only once, even though
		/// BindData runs on every rebind of a recycled row.
		/// </summary>
		bool _initialized = false;
		OccasionRemarksActivity _activity;
		public CellOccasionRemarkLoad ()
			: base("CellOccasionRemarkLoad")
		{
		}
		public override int ResourceID {
			get { return Resource.Layout.CellOccasionRemarkLoad; }
		}
		protected TextView lblText { get { return GetControl<TextView> (Resource.Id.lblText); } }
		protected LinearLayout vwRoot { get { return GetControl<LinearLayout> (Resource.Id.vwRoot); } }
		private void EnsureInitialized ()
		{
			ExecuteMethod ("EnsureInitialized", delegate {
				if (_initialized) {
					return;
				}
				_initialized = true;
				lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LoadPrevious, "Load Previous");
				vwRoot.Click += vwRoot_Click;
			});
		}
		public override void BindData (object owner, Context context, OccasionRemark data)
		{
			ExecuteMethod ("BindData", delegate {
				EnsureInitialized();
				// Refreshed on every bind because the click handler reads the activity through
				// this field rather than capturing it.
				_activity = owner as OccasionRemarksActivity;
			});
		}
		protected void OnGettingMore (bool gettingMore)
		{
			ExecuteMethodOnMainThread ("OnGettingMore", delegate {
				if (gettingMore) {
					lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LoadingMore, "Loading..");
					return;
				}
				lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LoadPrevious, "Load Previous");
			});
		}
		private void vwRoot_Click (object sender, EventArgs e)
		{
			ExecuteMethod ("vwRoot_Click", delegate {
				_activity.ViewModel.DoGetMoreData(true, OnGettingMore);
			});
		}
	}
}
