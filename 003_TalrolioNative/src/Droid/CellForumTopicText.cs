/*
 * A list cell that shows a thread's text in the ForumTopicTextCell layout. BindData stores the
 * thread and the owning activity, then copies item.text into the label.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using System;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.Native.ViewModel;

namespace Talrolio.Native.Droid
{
	public class CellForumTopicText : CoreCell<Thread>
	{
		#region Instance Methods ------------------------------

		public CellForumTopicText() : base("CellForumTopicText")
		{
		}

		#endregion
		#region Template Methods ------------------------------

		private bool _initialized;
		private TopicDetailActivity _activity;

		protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }

		#endregion
		#region Properties ------------------------------

		/// <summary>
		/// The layout is fixed here, so every instance of this cell inflates the same
		/// ForumTopicTextCell view.
		/// </summary>
		public override int ResourceID
		{
			get
			{
				return Resource.Layout.ForumTopicTextCell;
			}
		}

		#endregion
		#region Methods ------------------------------

		private void EnsureInitialized()
        {
            ExecuteMethod("EnsureInitialized", () =>
			{
				// The flag makes any setup placed in this block run only on the first bind.
				if (_initialized) { return; }
				_initialized = true;
            });
		}

		public override void BindData(object owner, Android.Content.Context context, Thread item)
		{
            ExecuteMethod("BindData", () =>
			{
				EnsureInitialized();

				this.Data = item;
				// Null when the owner is not a TopicDetailActivity.
				this._activity = owner as TopicDetailActivity;

                this.lblText.Text = item.text;
            });
		}

		private void vwRoot_Click(object sender, EventArgs e)
		{
		}

		#endregion
	}
}
