/*
 * Shows a faction's notifications as one page of a pager, with pull-to-refresh and infinite
 * scroll. A NotificationsViewModel created with each new view pushes rows through BindData and
 * AddData. Cells are chosen by ui_token. _hasStarted records whether loading began, and it gates
 * OnResume's OnAppear call. NavigateToItem maps a notification's intent to a NavigateHelper call,
 * turning intent_argument and sometimes intent_route into Guids. CellNotificationText renders
 * plain-text rows.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Talrolio.Native.Droid.Core;
using Talrolio.SDK.Models;




using Talrolio.Native.Droid.Core.Controls;
using Talrolio.Native.Droid;
using Notification = Talrolio.SDK.Models.Notification;


namespace Talrolio.Native.Droid
{
	public class NotificationsFragment : BaseFragment, IDataListViewModelView<Notification>
	{
		/// <summary>
		/// Kept for OnViewCreated: the faction seeds the view model, and the position decides
		/// whether loading starts immediately.
		/// </summary>
		public NotificationsFragment(FactionPublic faction, int containerPosition) : base("NotificationsFragment")
		{
			ContainerPosition = containerPosition;
			RouteData = faction;
		}

		// Controls
		protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData) ;} }
		protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout> (Resource.Id.srlRefresh); } }

		public int ContainerPosition { get; set; }
		public FactionPublic RouteData { get; set; }
		public NotificationsViewModel ViewModel { get; set; }
		public CoreArrayAdapter<Notification> ListAdapter { get; set; }

		/// <summary>
		/// Set once ViewModel.Start has run. It lives on the fragment, so it outlasts view
		/// recreation.
		/// </summary>
		bool _hasStarted;

		// Data List Methods Start
		public override void ScrollToTop()
		{
			base.ExecuteMethod("ScrollToTop", () =>
			{
				lvData.SmoothScrollToPosition(0);
			});
		}

		public override View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			return base.ExecuteFunction<View>("OnCreateView", () =>
			{
				// Inflated without a parent; the fragment host attaches the returned view.
				return inflater.Inflate(Resource.Layout.Fragment_Notifications, null); 
			});
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.ExecuteMethod("OnViewCreated", () =>
			{
				base.OnViewCreated(view, savedInstanceState);

				// Each new view gets a fresh view model. The adapter is cleared so the next
				// BindData builds one for the new list view.
				ViewModel = new NotificationsViewModel(this, RouteData);
				ListAdapter = null;

				InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);

				srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

				// Only the first page, or one whose view is recreated after it started, loads on
				// creation. Other pages wait for OnMadeVisibleInPager, which avoids fetching data
				// for tabs the user has not opened yet.
				if (ContainerPosition == 0 || _hasStarted)
				{
					ViewModel.Start();
					_hasStarted = true;
				}

			});
		}

		public override void OnResume()
		{
			base.ExecuteMethod("OnResume", () =>
			{
				base.OnResume();

				// A page that never started skips OnAppear, so resuming does not load tabs that
				// were never shown.
				if (_hasStarted)
				{
					ViewModel.OnAppear();
				}

			});
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();
		}

		public override void OnMadeVisibleInPager()
		{
			base.ExecuteMethod("OnMadeVisibleInPager", () =>
			{
				base.OnMadeVisibleInPager();

				// Starts loading the first time the page is shown, unless OnViewCreated already
				// started it.
				if (!_hasStarted)
				{
					ViewModel.Start();
					_hasStarted = true;
				}
			});
		}

		public void BindData(bool live_data, List<Notification> data) 
		{
			base.ExecuteMethodOnMainThread("BindData", () => 
			{
				if (ListAdapter == null) 
				{
					// The first call wraps ViewModel.Data and uses the host activity as context;
					// later calls replace rows with the data argument.
					ListAdapter = new CoreArrayAdapter<Notification>(this, base.Activity, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else 
				{
					ListAdapter.ReplaceData(data);
					ListAdapter.NotifyDataSetChanged();

				}
			});
		}

		public void AddData(List<Notification> data) 
		{
			base.ExecuteMethodOnMainThread("AddData", () => 
			{
				if (ListAdapter == null) 
				{
					ListAdapter = new CoreArrayAdapter<Notification>(this, base.Activity, ViewModel.Data, CellCreate, CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else 
				{
					// Reloads the whole ViewModel.Data list after a page is appended.
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged ();
				}
			});
		}

		public void OnDataRefreshing(bool refreshing) 
		{
			base.ExecuteMethodOnMainThread("OnDataRefreshing", () =>
			{
				srlRefresh.Refreshing = refreshing;
			});
		}

		public void OnDataGettingMore(bool gettingMore) {}

		// Data List Methods End
		CoreCell<Notification> CellCreate(int position, View convertView, ViewGroup parent)
		{
			return base.ExecuteFunction<CoreCell<Notification>>("CellCreate", () => 
			{
				var notification = ViewModel.Data[position];

				// Only ui_token "text" gets the plain-text cell; every other token gets
				// CellNotification.
				if (notification.ui_token == "text")
				{
					return new CellNotificationText();
				}
				
				return new CellNotification();
				
			});
		}

		Type CellGetType (int position)
		{
			return base.ExecuteFunction<Type>("CellGetType", () => 
			{
				var notification = ViewModel.Data[position];

				// Must agree with CellCreate's mapping for the same position.
				if (notification.ui_token == "text")
				{
					return typeof(CellNotificationText);
				}
				
				return typeof(CellNotification);

			});
		}

		public void NavigateToItem(Notification item)
		{
			base.ExecuteMethodAsync("CellSelected", async () =>
			{
				// Intents not listed here do nothing. Each new Guid call requires its string to be
				// valid GUID text.
				switch (item.intent)
				{
				case NotificationIntent.OpenFormResponseView :
					await NavigateHelper.NavigateToRemark(this, Context, RouteData, item.intent_identifier);
					break;

				case NotificationIntent.OpenFormView :

					await NavigateHelper.NavigateToForm(this, Context, RouteData, item.intent_identifier);
					break;

				case NotificationIntent.OpenProgramView :

					await NavigateHelper.NavigateToProgram(this, Context, RouteData, item.intent_identifier);
					break;

				case NotificationIntent.OpenThreadView :

					// Thread and discussion notifications both open through NavigateToThread.
					await NavigateHelper.NavigateToThread(this, Context, RouteData, new Guid(item.intent_argument), item.intent_identifier);
					break;

				case NotificationIntent.OpenDiscussionView :

					await NavigateHelper.NavigateToThread(this, Context, RouteData, new Guid(item.intent_argument), item.intent_identifier);
					break;

				case NotificationIntent.OpenThreadCommentView :
				case NotificationIntent.OpenDiscussionCommentView :
				case NotificationIntent.OpenDiscussionRemarkCommentView :

					await NavigateHelper.NavigateToComment(this, Context, RouteData, new Guid(item.intent_argument), item.intent_identifier);
					break;

				case NotificationIntent.OpenFormResponseCommentView :
				case NotificationIntent.OpenFormResponseReviewedView :
				case NotificationIntent.OpenFormResponseUpdatedView :

					await NavigateHelper.NavigateToRemark(this, Context, RouteData, new Guid(item.intent_argument), item.intent_identifier);
					break;

				case NotificationIntent.OpenProgramResponseReviewedView :
				case NotificationIntent.OpenProgramResponseCommentView :
				case NotificationIntent.OpenProgramResponseUpdatedView :

					await NavigateHelper.NavigateToProgramRemark(this, Context, RouteData, new Guid(item.intent_argument), item.intent_identifier);

					break;

				case NotificationIntent.OpenProgramAssignmentOccasionResponseUpdatedView :
				case NotificationIntent.OpenProgramAssignmentOccasionResponseReviewedView:

					// These intents pass intent_route and intent_argument as two Guids instead of
					// intent_identifier.
					await NavigateHelper.NavigateToProgramRemark(this, Context, RouteData, new Guid(item.intent_route), new Guid(item.intent_argument));
					break;

				case NotificationIntent.OpenOccasionResponseCommentView :
				case NotificationIntent.OpenOccasionResponseReviewedView :

					await NavigateHelper.NavigateToOccasionRemark(this, Context, RouteData, new Guid(item.intent_argument), item.intent_identifier);
					break;

				case NotificationIntent.OpenWorkForceOccasionResponseUpdatedView :
				case NotificationIntent.OpenWorkForceOccasionResponseReviewedView :

					// Same two-Guid form as the program assignment occasion cases above.
					await NavigateHelper.NavigateToOccasionRemark(this, Context, RouteData, new Guid(item.intent_route), new Guid(item.intent_argument));
					break;
				}
			});
		}


		private void RefreshLayout_RefreshRequested()
		{
			base.ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", () =>
			{
				// Pull-to-refresh asks the view model to reload; rows return through BindData.
				ViewModel.DoRefreshData(true, false, null);
			});
		}




	}// cls
}


namespace Talrolio.Native.Droid
{
	/// <summary>
	/// Row that shows only the notification's ui_text. Its initialization sets the flag and
	/// attaches no handlers.
	/// </summary>
	public class CellNotificationText : CoreCell<Notification>
    {
		public CellNotificationText() : base("CellNotificationText") { }

		public override int ResourceID
		{
			get { 
				return Resource.Layout.Cell_Notification_Text; 
			}
		}

		private bool _initialized;

		// Controls
		protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText) ;} }

		private void EnsureInitialized()
		{
			base.ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized == true) { return; } 
				_initialized = true;

			});
		}

		public override void BindData(Object owner, Context context, Notification data)
		{
			base.ExecuteMethod("BindData", () =>
			{
				EnsureInitialized();

				Data = data;

				lblText.Text = data.ui_text;

			});
		}



	}

}
