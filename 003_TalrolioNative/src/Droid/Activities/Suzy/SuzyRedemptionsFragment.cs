/*
 * Lists the account's redemptions in a pull-to-refresh list. A SuzyRedemptionsViewModel drives the
 * fragment through IDataListViewModelView: BindData creates the CoreArrayAdapter on first call and
 * afterwards swaps in the view model's Data and notifies, while OnDataRefreshing mirrors refresh
 * state on the swipe spinner. The paging callbacks AddData and OnDataGettingMore are empty, so the
 * list is only ever replaced whole. Each row's cell class is chosen from its ui_token, and
 * OnResume tells the view model the screen has appeared.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reactive.Disposables;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Talrolio.Native.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using AndroidX.ViewPager.Widget;
using AndroidX.Fragment.App;
using Android.Widget;
using Talrolio.Native.Droid.Cells.Suzy;
using Java.Lang;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.Native.Surveys;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Activities.Suzy
{
	public class SuzyRedemptionsFragment : BaseFragment, IDataListViewModelView<SuzyRedemption>
	{
		public SuzyRedemptionsFragment() : base("SuzyRedemptionsFragment")
		{

		}

		public SuzyOfferwallActivity Offerwall { get; set; }
		public SurveyManager SurveyManager {
			get {
				return Offerwall.SurveyManager;
			}
		}
		protected TextView btnClose
		{
			get {
				return GetControl<TextView>(Resource.Id.btnClose);
			}
		}
		protected TextView lblHeader
		{
			get {
				return GetControl<TextView>(Resource.Id.lblHeader);
			}
		}
		protected ListView lvData
		{
			get {
				return GetControl<ListView>(Resource.Id.lvData);
			}
		}
		protected CoreSwipeRefreshLayout srlRefresh
		{
			get
			{
				return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
			}
		}
		public SuzyRedemptionsViewModel ViewModel { get; set; }

		bool _hasStarted = false;

		public override void ScrollToTop()
		{
			ExecuteMethod("ScrollToTop", () =>
			{
				lvData.SmoothScrollToPosition(0);
			});
		}

		#region Lifecycle



		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return ExecuteFunction<View>("OnCreateView", () =>
			{
				return inflater.Inflate(Resource.Layout.SuzyRedemptionsFragment, null);
			});
		}
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			ExecuteMethod("OnViewCreated", () =>
			{
				base.OnViewCreated(view, savedInstanceState);
				ViewModel = new SuzyRedemptionsViewModel(this, SurveyManager);
				// Resetting the adapter makes the next BindData build a new one and attach it to
				// this view's list; reusing an adapter from an earlier view would skip the
				// lvData.Adapter assignment.
				ListAdapter = null;
				// A pull gesture is routed to RefreshLayout_RefreshRequested, which asks the view
				// model for a refresh.
				srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;
				btnClose.Text = ViewModel.Text_Close;
				lblHeader.Text = ViewModel.Text_Header;
				btnClose.Click += btnClose_Click;
				ViewModel.Start();
			});
		}
		public override void OnResume()
		{
			ExecuteMethod("OnResume", () =>
			{
				base.OnResume();
				// Android calls OnResume after OnViewCreated, so ViewModel is already built when
				// OnAppear runs.
				ViewModel.OnAppear();
			});
		}
		#endregion

		#region UI

		public CoreArrayAdapter<SuzyRedemption> ListAdapter { get; set; }


		#endregion

		#region IDataListViewModelView

		public void BindData(bool live_data, List<SuzyRedemption> data)
		{
			// Runs on the main thread because it touches the adapter and the list view. The data
			// argument is ignored; the adapter always reads ViewModel.Data.
			ExecuteMethodOnMainThread("BindData", () =>
			{				
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<SuzyRedemption>(this, Activity, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else
				{
					// Replacing the data alone does not redraw rows; NotifyDataSetChanged makes
					// the list re-query the adapter.
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}
			});
		}
		public void AddData(List<SuzyRedemption> data)
		{
			
		}
		public void OnDataRefreshing(bool refreshing)
		{
			ExecuteMethodOnMainThread("OnDataRefreshing", () =>
			{
				srlRefresh.Refreshing = refreshing;
			});
		}
		public void OnDataGettingMore(bool gettingMore)
		{
			
		}
		#endregion


		#region Helpers

		/// <summary>
		/// The ui_token test here must stay in step with CellGetType, so each position's created
		/// cell has the same class as the type reported for it.
		/// </summary>
		private CoreCell<SuzyRedemption> CellCreate(int position, View convertView, ViewGroup parent)
		{
			return ExecuteFunction<CoreCell<SuzyRedemption>>("CellCreate", () => {
				var item = ViewModel.Data[position];
				// The comparison is ordinal and case-sensitive; a null or any other token falls to
				// the standard redemption cell.
				if (item.ui_token == "text")
				{
					return new SuzyCellRedemptionText();
				}
				else {
					return new SuzyCellRedemption();
				}
			});
		}
		private Type CellGetType(int position)
		{
			return ExecuteFunction<Type>("CellGetType", () => {
				var item = ViewModel.Data[position];
				if (item.ui_token == "text")
				{
					return typeof(SuzyCellRedemptionText);
				}
				else {
					return typeof(SuzyCellRedemption);
				}
			});
		}

		private void RefreshLayout_RefreshRequested()
		{
			ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", () =>
			{
				ViewModel.DoRefreshData(true, false, null);
			});
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnClose_Click", () =>
			{
				Offerwall.ShowMissions();
			});
		}
		#endregion


	}
}
