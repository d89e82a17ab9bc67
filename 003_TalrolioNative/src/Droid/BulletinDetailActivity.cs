/*
 * Shows one bulletin's sections as a list that slides in from the bottom. OnCreate reads the route
 * (faction and bulletin), builds a BulletinDetailViewModel with this activity as its view,
 * inflates the layout, wires the close button, sets the header and only then starts the view
 * model. The view model reports data back through BindData and AddData, which create the list
 * adapter on first use and refresh it afterwards. CellCreate and CellGetType both map a section's
 * kind to a cell class, so the two switches must stay in step.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    /// <summary>
    ///     an activity that shows the sections of a Bulletin
    /// </summary>
    [Activity(Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Label = "Social Talrolio")]
	public class BulletinDetailActivity : BaseActivity, IDataListViewModelView<BulletinSection>, IViewModelView
	{
		/// <summary>
		/// Filled in OnCreate by GetRoute; callers build the value with CreateRoute.
		/// </summary>
		public RouteInfo Route { get; set; }

		public BulletinDetailViewModel ViewModel { get; set; }

		public CoreArrayAdapter<BulletinSection> ListAdapter { get; set; }

		public BulletinDetailActivity() : base("BulletinDetailActivity")
		{
		}

		/// <summary>
		/// Carries the two values the view model needs: the faction and the bulletin whose sections
		/// are shown.
		/// </summary>
		public class RouteInfo
		{
			public Bulletin Bulletin { get; set; }

			public FactionPublic Faction { get; set; }
		}

		public static RouteInfo CreateRoute(FactionPublic faction, Bulletin bulletin)
		{
			return new RouteInfo() { Faction = faction, Bulletin = bulletin };
		}

		#region Activity Events

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.ExecuteMethod("OnCreate", delegate {

				base.OnCreate(savedInstanceState);

				// The route must be read before the view model is built, because its constructor
				// takes the route's faction and bulletin.
				this.Route = this.GetRoute<RouteInfo>();

				// The activity passes itself as the view, so the view model's data callbacks land
				// in BindData and AddData below.
				this.ViewModel = new BulletinDetailViewModel(this, this.Route.Faction, this.Route.Bulletin);

				// create view
				SetContentView(Resource.Layout.bulletin_detail_activity);

				// bind properties
				this.btnClose.Click += this.btnClose_Click;

				// initialize labels
				this.lblHeader.Text = this.ViewModel.Text_Title;

				// route
				this.ViewModel.Start();
			});
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();

			// Uses the same slide animations as the close button, so leaving by back and leaving
			// by close look the same.
			this.OverridePendingTransitionDefault(Resource.Animation.slide_bottom_in, Resource.Animation.slide_bottom_out);
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			base.ExecuteMethod("OnActivityResult", delegate {

				base.OnActivityResult(requestCode, resultCode, data);
			});
		}

		#endregion

		#region IDataListViewModelView

		/// <summary>
		/// Both paths read the list from ViewModel.Data rather than the data argument. The first
		/// call creates the adapter and attaches it to lvData; later calls swap in the current list
		/// and notify the adapter.
		/// </summary>
		public void BindData(bool live_data, List<BulletinSection> data)
		{
			base.ExecuteMethodOnMainThread("BindData", delegate {

				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<BulletinSection>(this, this, this.ViewModel.Data, this.CellCreate, this.CellGetType);

					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData(this.ViewModel.Data);
					this.ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		/// <summary>
		/// Behaves the same as BindData: the adapter is built on first use, otherwise refreshed
		/// with the whole ViewModel.Data list.
		/// </summary>
		public void AddData(List<BulletinSection> data)
		{
			base.ExecuteMethodOnMainThread("AddData", delegate {

				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<BulletinSection>(this, this, this.ViewModel.Data, this.CellCreate, this.CellGetType);

					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData(this.ViewModel.Data);
					this.ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		/// <summary>
		/// The detail view has no refresh or paging indicator, so these callbacks do nothing.
		/// </summary>
		public void OnDataRefreshing(bool refreshing)
		{

		}

		public void OnDataGettingMore(bool gettingMore)
		{

		}

		/// <summary>
		/// Picks the cell class from the section's kind. Numbered and text bullets share
		/// CellBulletinTextBullet, and image and ImageUrl share CellBulletinImage. A kind not
		/// listed returns null.
		/// </summary>
		private CoreCell<BulletinSection> CellCreate(int position, View convertView, ViewGroup parent)
		{
			return base.ExecuteFunction("CellCreate", delegate {

				BulletinSection info = this.ViewModel.Data[position];

				switch (info.kind)
				{
					case BulletinSectionKind.text:
						return new CellBulletinTextDetail();
					case BulletinSectionKind.bullet_number:
					case BulletinSectionKind.bullet_text:
						return new CellBulletinTextBullet();
					case BulletinSectionKind.button:
						return new CellBulletinButton();
					case BulletinSectionKind.header:
						return new CellBulletinHeader();
					case BulletinSectionKind.image:
					case BulletinSectionKind.ImageUrl:
						return new CellBulletinImage();
				}

				return null;
			});
		}

		/// <summary>
		/// Returns the same class that CellCreate builds for the position, so any new kind must be
		/// added to both switches.
		/// </summary>
		private Type CellGetType(int position)
		{
			return base.ExecuteFunction("CellGetType", delegate {

				BulletinSection info = this.ViewModel.Data[position];

				switch (info.kind)
				{
					case BulletinSectionKind.text:
						return typeof(CellBulletinTextDetail);
					case BulletinSectionKind.bullet_number:
					case BulletinSectionKind.bullet_text:
						return typeof(CellBulletinTextBullet);
					case BulletinSectionKind.button:
						return typeof(CellBulletinButton);
					case BulletinSectionKind.header:
						return typeof(CellBulletinHeader);
					case BulletinSectionKind.image:
					case BulletinSectionKind.ImageUrl:
						return typeof(CellBulletinImage);
				}

				return null;
			});
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Closes with the same slide-out animation as the back button.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			base.ExecuteMethod("btnClose_Click", delegate {

				this.FinishWithAnimation(Resource.Animation.slide_bottom_in, Resource.Animation.slide_bottom_out);
			});
		}

		#endregion

		#region Controls

		/// <summary>
		/// Controls are looked up by id through GetControl on every access, and only exist after
		/// SetContentView.
		/// </summary>
		protected TextView btnClose => GetControl<TextView>(Resource.Id.btn_close);

		protected TextView lblHeader => GetControl<TextView>(Resource.Id.lbl_articleHeader);

		protected ListView lvData => GetControl<ListView>(Resource.Id.lv_data);

		#endregion
	}
}
