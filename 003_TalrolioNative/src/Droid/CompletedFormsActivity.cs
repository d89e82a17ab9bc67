/*
 * Screen that lists the completed forms for a faction and account, taken from the route passed by
 * CreateRoute. OnCreate reads the route, builds a CompletedFormsViewModel and wires the close
 * button and pull-to-refresh, then starts the view model. The view model calls back through
 * BindData, AddData and OnDataRefreshing to fill the list and show the refresh spinner. Each row
 * gets a cell type chosen from the Form's ui_token, and tapping a form row calls OnActionSelected,
 * which opens FormDetailActivity.
 */
using System;
using System.Collections.Generic;

using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.Native.ViewModel;
using Talrolio.SDK.Models;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	/// <summary>
	/// Locks the screen to portrait orientation.
	/// </summary>
	[Activity( Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio" )]
	public class CompletedFormsActivity : BaseActivity, IDataListViewModelView<Form> 
	{
		public CompletedFormsActivity() : base( "CompletedFormsActivity" )
		{
		}

		/// <summary>
		/// Builds the route object that OnCreate later reads back through GetRoute.
		/// </summary>
		public static CompletedFormsActivity.RouteInfo CreateRoute( Guid faction_id, AccountSimple account )
		{
			return new CompletedFormsActivity.RouteInfo
			{
				faction_id = faction_id
				, account = account
			};
		}

		public class RouteInfo
		{
			public Guid faction_id { get; set; }
			public AccountSimple account { get; set; }
		}

		#region Properties
		protected TextView btnClose => GetControl<TextView>( Resource.Id.btnClose );
		protected TextView lblHeader => GetControl<TextView>( Resource.Id.lblHeader );
		protected ListView lvData => GetControl<ListView>( Resource.Id.lvData );
		protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>( Resource.Id.srlRefresh );
		public RouteInfo Route { get; set; }
		public CompletedFormsViewModel ViewModel { get; set; }
		public CoreArrayAdapter<Form> ListAdapter { get; set; }
		#endregion

		#region Activity Methods

		protected override void OnCreate( Bundle savedInstanceState )
		{
			ExecuteMethod( nameof ( OnCreate ), () =>
			{
				base.OnCreate( savedInstanceState );
				// The route must be read before the view model is created, because the view model
				// takes its faction_id and account.
				Route = this.GetRoute<RouteInfo>();
				this.ViewModel = new CompletedFormsViewModel( this, Route.faction_id, Route.account );

				// The layout must be set before the control getters below, which look up views
				// inside it.
				SetContentView( Resource.Layout.activity_completedforms );
				btnClose.Click += btnClose_Click;
				this.lblHeader.Text = this.ViewModel.Text_Title;
				this.srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

				// Started only after the handlers are wired, so data and refresh callbacks find a
				// ready screen.
				this.ViewModel.Start();
			} );
		}

		protected override void OnResume()
		{
			ExecuteMethod( nameof ( OnResume ), () =>
			{
				base.OnResume();
				// Called on every resume, including the first after OnCreate.
				this.ViewModel.OnAppear();
			} );
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
			// Uses the same slide-out animation as the close button.
			this.OverridePendingTransitionDefault( Resource.Animation.avant_slide_in_left, Resource.Animation.avant_slide_out_right );
		}
		#endregion


		#region Android View Methods

		protected override void OnActivityResult( int requestCode, [GeneratedEnum] Result resultCode, Intent data )
		{
			ExecuteMethod( nameof ( OnActivityResult ), () =>
			{
				base.OnActivityResult( requestCode, resultCode, data );
			} );
		}

		public void BindData( bool live_data, List<Form> data )
		{
			// Lists are read from ViewModel.Data rather than the data argument. The first call
			// creates the adapter and attaches it to the list. Later calls swap in the current
			// data and notify the list so rows are rebuilt.
			ExecuteMethodOnMainThread( nameof ( BindData ), () =>
			{
				if ( this.ListAdapter == null )
				{
					this.ListAdapter = new CoreArrayAdapter<Form>( this, this, this.ViewModel.Data, CellCreate, CellGetType );
					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData( this.ViewModel.Data );
					this.ListAdapter.NotifyDataSetChanged();
				}
			} );
		}

		public void AddData( List<Form> data )
		{
			ExecuteMethodOnMainThread( nameof ( AddData ), () =>
			{
				if ( this.ListAdapter == null )
				{
					this.ListAdapter = new CoreArrayAdapter<Form>( this, this, this.ViewModel.Data, CellCreate, CellGetType );
					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData( this.ViewModel.Data );
					this.ListAdapter.NotifyDataSetChanged();
				}
			} );
		}

		public void OnDataRefreshing( bool refreshing )
		{
			ExecuteMethodOnMainThread( nameof ( OnDataRefreshing ), () =>
			{
				// Shows or hides the pull-to-refresh spinner to match the view model's state.
				this.srlRefresh.Refreshing = refreshing;
			} );
		}

		public void OnDataGettingMore( bool gettingMore )
		{
			
		}
		#endregion

		#region Event Handlers

		private CoreCell<Form> CellCreate( int position, View convertView, ViewGroup parent )
		{
			return ExecuteFunction( nameof( CellCreate ), () =>
			{
				var item = this.ViewModel.Data[position];
				// The "form" row is the only one that responds to a tap. "text", and any unknown
				// or missing token, falls back to the text cell. This mapping must stay in step
				// with CellGetType.
				switch ( item.ui_token )
				{
					case "form":
						return new CellCompletedFormsQuestion();
					case "header":
						return new CellCompletedFormsHeader();
					case "text":
					default:
						return new CellCompletedFormsText();
				}
			} );
		}

		/// <summary>
		/// Picks the cell type from ui_token, as CellCreate picks the cell from ui_token.
		/// </summary>
		private Type CellGetType( int position )
		{
			return ExecuteFunction( nameof( CellGetType ), () =>
			{
				var item = this.ViewModel.Data[position];
				switch ( item.ui_token )
				{
					case "form":
						return typeof( CellCompletedFormsQuestion );
					case "header":
						return typeof( CellCompletedFormsHeader );
					case "text":
					default:
						return typeof( CellCompletedFormsText );
				}
			} );
		}

		/// <summary>
		/// Called from a form row's click handler. Passes the tapped form and its faction_id to
		/// FormDetailActivity's route and opens it with a slide-in animation.
		/// </summary>
		public void OnActionSelected( Form item )
		{
			ExecuteMethod( nameof ( OnActionSelected ), () =>
			{
				var route = FormDetailActivity.CreateRoute( 
					item,
					true,
					item.faction_id,
					null,
					null
				);
				this.StartActivity<FormDetailActivity, FormDetailActivity.RouteInfo>( route, false, true, Resource.Animation.avant_slide_in_right, Resource.Animation.avant_slide_out_left );
			} );
		}

		private void btnClose_Click( object sender, EventArgs e )
		{
			ExecuteMethod( nameof ( btnClose_Click ), () =>
			{
				FinishWithAnimation( Resource.Animation.avant_slide_in_left, Resource.Animation.avant_slide_out_right );
			} );
		}
		
		private void RefreshLayout_RefreshRequested()
		{
			ExecuteMethodOnMainThread( nameof ( RefreshLayout_RefreshRequested ), () =>
			{
				// Triggered by the swipe gesture and forwarded to the view model, which reports
				// progress back through OnDataRefreshing.
				this.ViewModel.DoRefreshData( true, false );
			} );
		}
		#endregion
	}
}
