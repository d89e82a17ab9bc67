/*
 * Shows a single placeholder row in a remark list, and the bound remark is never read. The first
 * bind puts localized "no comments" text in the label, and later binds change nothing.
 */
using System;
using Android.Content;
using Android.Widget;
using Talrolio;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{		
	public class CellOccasionRemarkNoData : CoreCell<OccasionRemark>
	{	
		/// <summary>
		/// This flag is set on the first EnsureInitialized run, so the label is written once per
		/// cell instance rather than on every bind.
		/// </summary>
		private bool _initialized = false;

		public CellOccasionRemarkNoData () : base ("CellOccasionRemarkNoData")
		{			
		}

		public override int ResourceID { get { return Resource.Layout.CellOccasionRemarkNoData; } }

		protected TextView lblText { get { return this.GetControl<TextView> (Resource.Id.lblText); }}

		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), delegate
			{
				if (_initialized)
				{
					return;
				}
				_initialized = true;
				lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Loc_Activity_MainSync_CommentsNoComments, "No Comments Found, why not be the first?");
			});
		}

		/// <summary>
		/// Binds dynamic data to UI components
		/// </summary>
		/// <param name="owner">Owner.</param>
		/// <param name="context">Context.</param>
		/// <param name="data">Data.</param>
		public override void BindData (Object owner, Context context, OccasionRemark data)
		{
			// The data argument is ignored, because binding only triggers the one-time setup.
			ExecuteMethod(nameof(BindData), delegate
			{
				EnsureInitialized();				
			});
		}
	}
}
