/*
 * A list cell that shows a "Load Previous" prompt. Tapping it asks the remarks activity's view
 * model to fetch more data and hands it OnGettingMore as a callback, which switches the label to
 * "Loading.." while the callback's argument is true and back to "Load Previous" when it is false.
 * BindData must run before any tap, because it sets _activity.
 */
using System;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Android.Widget;

namespace Talrolio.Native.Droid
{
	public class CellProgramRemarkReplyLoad : CoreCell<ProgramRemarkReply>
	{
		private bool _initialized;
		/// <summary>
		/// Taken from the owning CellProgramRemarkText in BindData and read by the click handler.
		/// </summary>
		private ProgramRemarksActivity _activity;

		public CellProgramRemarkReplyLoad() : base("CellProgramRemarkReplyLoad")
		{
		}

		public override int ResourceID
		{
			get { return Resource.Layout.CellProgramRemarkReplyLoad; }
		}

		protected TextView lblText
		{
			get{ return GetControl<TextView> (Resource.Id.lblText); }
		}

		protected LinearLayout vwRoot
		{
			get{ return GetControl<LinearLayout> (Resource.Id.vwRoot); }
		}

		private void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized", () =>
				{
					// This guard means a recycled cell that is bound again does not attach
					// vwRoot_Click a second time, so one tap starts one fetch.
					if(_initialized) return;
					_initialized = true;

					lblText.Text = Container.TalrolioApp.GetLocalizedText( I18NToken.General_LoadPrevious, "Load Previous");

					vwRoot.Click += vwRoot_Click;
				});
		}

		public override void BindData(object owner, Android.Content.Context context, ProgramRemarkReply data)
		{
			ExecuteMethod("BindData", () =>
				{
					EnsureInitialized();

					_activity = (owner as CellProgramRemarkText).RemarksActivity;
				});
		}

		protected void OnGettingMore(bool gettingMore)
		{
			ExecuteMethodOnMainThread("OnGettingMore", () =>
				{
					if (gettingMore)
					{
						lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.General_Loading, "Loading..");
					}
					else
					{
						lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.General_LoadPrevious, "Load Previous");
					}
				});
		}

		private void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod("vwRoot_Click", () =>
				{
					// OnGettingMore is passed as the callback, so the view model decides when the
					// label flips between its two texts.
					_activity.ViewModel.DoGetMoreData(true, OnGettingMore);
				});
		}
	}
}
