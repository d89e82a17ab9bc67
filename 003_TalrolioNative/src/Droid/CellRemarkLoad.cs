/*
 * A list row that offers to load older remarks. Its label starts as a localized "Load Previous"
 * text. Tapping the row asks the owning RemarksActivity's view model for more data and passes
 * OnGettingMore as the callback, so the label shows a loading text while the fetch runs and
 * reverts afterwards. BindData must run before a tap, because it stores the owner that the click
 * handler uses. Setup runs once per cell instance, so rebinding never attaches a second click
 * handler.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.Native.Droid
{
	public class CellRemarkLoad : CoreCell<Remark>
	{
		/// <summary>
		/// Guards the one-time setup in EnsureInitialized; it is set before the label and handler
		/// are wired.
		/// </summary>
		bool _initialized;
		/// <summary>
		/// Replaced on every BindData from the owner argument; vwRoot_Click reaches the view model
		/// through it.
		/// </summary>
		RemarksActivity _activity;

		public CellRemarkLoad() : base(nameof(CellRemarkLoad))
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.CellRemarkLoad;
			}
		}

		protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
		protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }

		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (_initialized)
				{
					return;
				}

				_initialized = true;

				lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LoadPrevious, "Load Previous");

				vwRoot.Click += vwRoot_Click;
			});
		}

		public override void BindData(object owner, Context context, Remark data)
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();

				_activity = owner as RemarksActivity;
			});
		}

		/// <summary>
		/// Progress callback handed to DoGetMoreData: true shows the loading text, false restores
		/// the "Load Previous" text. It runs on the main thread because it changes a view.
		/// </summary>
		protected void OnGettingMore(bool gettingMore)
		{
			ExecuteMethodOnMainThread(nameof(OnGettingMore), () => 
			{
				if (gettingMore)
				{
					lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LoadingMore, "Loading..");
				}
				else
				{
					lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LoadPrevious, "Load Previous");
				}
			});
		}

		private void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(vwRoot_Click), () =>
			{
				_activity.ViewModel.DoGetMoreData(true, OnGettingMore);
			});
		}
	}
}
