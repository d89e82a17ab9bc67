/*
 * Pager row placed in the thread list as an Entry cell, showing first, back, forward and last
 * buttons and a "current of total" label. All values come from the owner's ViewModel.Paging, so
 * the owner must be a ThreadDetailActivity. Binding sets each button's enabled state from the page
 * bounds and then colors it from that state. Each tap sets ResetTable on the activity and asks the
 * view model for a new page.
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
	public class CellForumPaging : CoreCell<Entry>
	{
		

		private bool _initialized;

		ThreadDetailActivity _activity;

		public CellForumPaging() : base("CellForumPaging")
		{
		}

		#region "Outlets"

		protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }

		protected TextView btnFirst { get { return this.GetControl<TextView>(Resource.Id.btnFirst); } }
		protected TextView btnLast { get { return this.GetControl<TextView>(Resource.Id.btnLast); } }
		protected TextView btnBack { get { return this.GetControl<TextView>(Resource.Id.btnBack); } }
		protected TextView btnForward { get { return this.GetControl<TextView>(Resource.Id.btnForward); } }

		#endregion

		#region "CoreCell"

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.CellForumPaging;
			}
		}

		#endregion


		void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized) return;
				_initialized = true;

				btnFirst.Click += btnFirst_Click;
				btnLast.Click += btnLast_Click;
				btnBack.Click += btnBack_Click;
				btnForward.Click += btnForward_Click;

			});
		}

		public override void BindData(object owner, Context context, Entry item)
		{
			ExecuteMethod("BindData", () =>
			{
				EnsureInitialized();

				Data = item;
				_activity = owner as ThreadDetailActivity;

				var paging = _activity.ViewModel.Paging;
				// Example: page 1 of 5 disables first and back and enables forward and last; page
				// 5 of 5 is the reverse; 1 of 1 disables all four.
				btnFirst.Enabled = (paging.current_page > 1);
				btnBack.Enabled = (paging.current_page > 1);

				btnForward.Enabled = (paging.current_page < paging.total_pages);
				btnLast.Enabled = (paging.current_page < paging.total_pages);

				ApplyColoring(btnFirst);
				ApplyColoring(btnBack);
				ApplyColoring(btnForward);
				ApplyColoring(btnLast);

				// Not localized; page 3 of 7 reads "3 of 7".
				lblText.Text = string.Format("{0} of {1}", paging.current_page, paging.total_pages);
			});
		}

		/// <summary>
		/// Reads Enabled, so it must run after the enabled states are set; enabled buttons get the
		/// active color, disabled ones a fixed hex color.
		/// </summary>
		void ApplyColoring(TextView view)
		{
			ExecuteMethod("BindData", () =>
			{
				if (view.Enabled)
				{
					view.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
				}
				else
				{
					view.SetTextColor("#CCCCCC".ConvertHexToColor());
				}
			});
		}

		void vwRoot_Click(object sender, EventArgs e)
		{
		}

		void btnBack_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnBack_Click", () =>
			{
				// Each handler sets ResetTable before requesting the page and passes true as
				// SetPage's second argument.
				_activity.ResetTable = true;
				_activity.ViewModel.SetPage((int)(_activity.ViewModel.Paging.current_page - 1), true);
			});
		}

		void btnFirst_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnFirst_Click", () =>
			{
				_activity.ResetTable = true;
				_activity.ViewModel.SetPage(1, true);
			});
		}

		void btnLast_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnLast_Click", () =>
			{
				_activity.ResetTable = true;
				// Jumps straight to the last page, casting total_pages to int for SetPage.
				_activity.ViewModel.SetPage((int)_activity.ViewModel.Paging.total_pages, true);
			});
		}

		void btnForward_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnForward_Click", () =>
			{
				_activity.ResetTable = true;
				_activity.ViewModel.SetPage((int)(_activity.ViewModel.Paging.current_page + 1), true);
			});
		}
	}
}
