/*
 * Draws the load-more row at either end of an occasions list and asks the owning fragment's view
 * model for the next or previous page when tapped. BindData keeps the owner as the fragment and
 * shows the row's own text. OnGettingMore is handed to the view model as a callback, swapping that
 * text for a loading message while a page is fetched and restoring it afterwards.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellOccasionHeaderFooter : CoreCell<Occasion>
	{
		#region Fields

		bool _initialized;
		OccasionsFragment _fragment;

		#endregion

		#region Constructors

		public CellOccasionHeaderFooter() : base("CellOccasionHeaderFooter")
		{
		}

		#endregion

		#region Properties

		public override int ResourceID { get { return Resource.Layout.CellOccasionHeaderFooter; } }
		protected TextView lblLoadMore { get { return GetControl<TextView>(Resource.Id.lblLoadMore); } }
		protected View vwSpacer { get { return GetControl<View> (Resource.Id.vwSpacer); } }

		#endregion

		#region Methods

		void EnsureInitialized()
		{
			ExecuteMethod (nameof (EnsureInitialized), delegate {

				if (_initialized) { return; }
				_initialized = true;

				lblLoadMore.Click += lblLoadMore_Click;

			});
		}

		public override void BindData (object owner, Context context, Occasion data)
		{
			ExecuteMethod (nameof (BindData), delegate
			{
				EnsureInitialized();
				Data = data;
				_fragment = owner as OccasionsFragment;

				lblLoadMore.Text = Data.ui_text;

				// The spacer is removed on rows that load earlier items and kept on the rest.
				vwSpacer.SetGone(Data.ui_loadprevious);

			});
		}

		public void OnGettingMore(bool gettingMore)
		{
			ExecuteMethodOnMainThread (nameof (OnGettingMore), delegate {

				if(gettingMore) {
					lblLoadMore.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.PostMessage_LoadingMore, "Loading..");
				} else {
					lblLoadMore.Text = Data.ui_text;
				}

			});
		}

		#endregion

		#region Events

		void lblLoadMore_Click (object sender, EventArgs e)
		{
			ExecuteMethod (nameof (lblLoadMore_Click), delegate {

				// The two flags are tested separately, so a row with both set requests both pages,
				// each reporting back through OnGettingMore.
				if(Data.ui_loadnext) {
					_fragment.ViewModel.GetNext(OnGettingMore);
				}

				if(Data.ui_loadprevious) {
					_fragment.ViewModel.GetPrevious(OnGettingMore);
				}

			});
		}

		#endregion

	}

}
