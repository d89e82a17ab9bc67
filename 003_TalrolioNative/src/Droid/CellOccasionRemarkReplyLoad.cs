/*
 * Renders the row inside a remark's reply list that asks for earlier replies when tapped. BindData
 * first runs the one-time setup, which sets the label and wires the click, then takes the remarks
 * screen from the owning remark cell. A tap asks that screen's view model for more data and passes
 * OnGettingMore as a progress callback. The callback switches the label between a loading text and
 * the load text.
 */
using System;
using Android.Views;
using Talrolio;
using Talrolio.SDK;
using Talrolio.Droid;
using Android.Webkit;
using Java.Interop;
using Android.Widget;
using Android.Content;
using System.ComponentModel;
using Talrolio.SDK.Models;
using Android.Runtime;

namespace Talrolio.Native.Droid
{	
	public class CellOccasionRemarkReplyLoad : CoreCell<OccasionRemarkReply>
	{	
		private bool _initialized = false;
		/// <summary>
		/// Refreshed on every bind from the owner, which is cast to CellOccasionRemarkText; the
		/// click handler reads it.
		/// </summary>
		private OccasionRemarksActivity _activity;

		public CellOccasionRemarkReplyLoad () : base ("CellOccasionRemarkReplyLoad")
		{			
		}

		public override int ResourceID { get { return Resource.Layout.CellOccasionRemarkReplyLoad; } }

		protected TextView lblText { get { return this.GetControl<TextView> (Resource.Id.lblText); } }		
		protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout> (Resource.Id.vwLoadRoot); } }

		private void EnsureInitialized()
		{				
			ExecuteMethod(nameof(EnsureInitialized), delegate
			{
				if (_initialized)
				{
					return;
				}
				_initialized = true;
				lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Loc_Activity_OccasionRemarks_ReplyButtonPrevious, "Load Previous");
				// Wired only once because of the _initialized guard, so a reused cell does not
				// collect duplicate click handlers.
				vwRoot.Click += vwRoot_Click;
			});	
		}

		/// <summary>
		/// Binds dynamic data to UI components
		/// </summary>
		/// <param name="owner">Owner.</param>
		/// <param name="context">Context.</param>
		/// <param name="data">Data.</param>
		public override void BindData (Object owner, Context context, OccasionRemarkReply data)
		{
			ExecuteMethod(nameof(BindData), delegate
			{
				EnsureInitialized();		
				_activity = (owner as CellOccasionRemarkText).RemarksActivity;		
			});
		}

		protected void OnGettingMore(bool gettingMore)
		{			
		 	// The label is a view, so the change is posted to the main thread. true shows the
		 	// loading text and false restores the load label.
		 	ExecuteMethodOnMainThread(nameof(OnGettingMore), delegate
			{
				if(gettingMore)
				{
					lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Loc_Activity_DashboardSync_ItemsLoading, "Loading..");
				}
				else
				{
					lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Loc_Activity_OccasionRemarks_ReplyButtonPrevious, "Load Previous");
				}
			});
		}

		private void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(vwRoot_Click), delegate
			{
				// The callback receives the flag that drives the label text in OnGettingMore.
				_activity.ViewModel.DoGetMoreData(true, OnGettingMore);
			});
		}
	}
}
