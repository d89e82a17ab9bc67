/*
 * Shows an entity detail's help group title and description in a tappable row. Tapping the row
 * loads the matching bulletin and opens its detail screen. BindData attaches the click handler
 * once through EnsureInitialized and then fills the labels. The click runs NavigateToBulletin,
 * which depends on the owning EntityDetailActivity stored during BindData for its view model,
 * faction and navigation.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using System;

using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellEntityDetailInfo : CoreCell<EntityDetail>
	{
		public CellEntityDetailInfo() : base("CellEntityDetailInfo")
		{
		}

		public override int ResourceID => Resource.Layout.CellEntityDetailInfo;


		#region Outlets & Variables

		protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected TextView lblTitle { get { return this.GetControl<TextView>(Resource.Id.lblTitle); } }
		protected TextView lblSummary { get { return this.GetControl<TextView>(Resource.Id.lblSummary); } }

		EntityDetailActivity _activity;
		bool _initialized;

		#endregion


		#region Methods

		/// <summary>
		/// The _initialized flag keeps the Click handler from being attached more than once, since
		/// BindData can run repeatedly on the same cell.
		/// </summary>
		private void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized",() => {
				if (_initialized)
				{
					return;
				}
				_initialized = true;

				// wire up events
				vwRoot.Click += vwRoot_Click;
			});
		}

		public override void BindData(object owner, Context context, EntityDetail data)
		{
			ExecuteMethod("BindData",() => {
				EnsureInitialized();
				
				Data = data;
				_activity = owner as EntityDetailActivity;

				lblTitle.Text = data.group_help.name.TrimSafe();
				lblSummary.Text = data.group_help.desc.TrimSafe();
			});
		}

		private void NavigateToBulletin()
		{
			ExecuteMethodAsync("NavigateToBulletin",async () => {
				try
				{
					HUD.Show(Context, _activity.ViewModel.Text_General_Loading);
					// The help group id is parsed as a Guid here, and a string not in Guid form
					// throws. The catch below logs that error and shows the unable-to-load status.
					var data = await Container.TalrolioApp.BulletinGetHelpAsync(_activity.ViewModel.Faction.faction_id, new Guid(Data.group_help.id));
					if (data.IsSuccess())
					{
						// The loading HUD is dismissed only on success, before navigating. The
						// failure branch replaces it with an error status shown for 1500 ms.
						HUD.Dismiss();
						var route = BulletinDetailActivity.CreateRoute(_activity.ViewModel.Faction, data.item);
						_activity.StartActivity<BulletinDetailActivity, BulletinDetailActivity.RouteInfo>(route, false, true, Resource.Animation.activity_slide_right_in, Resource.Animation.activity_slide_left_out);
					}
					else
					{
						HUD.ShowErrorWithStatus(Context, _activity.ViewModel.Text_General_UnableToLoad, 1500);
					}
				}
				catch (Exception ex)
				{
					// The error is tagged with this cell's TrackPrefix plus the method name.
					Container.Track.LogError(ex, TrackPrefix + ":NavigateToBulletin");
					HUD.ShowErrorWithStatus(Context, _activity.ViewModel.Text_General_UnableToLoad, 1500);
				}
			});
		}

		#endregion


		#region Events

		private void vwRoot_Click(object sender, EventArgs e)
		{
			NavigateToBulletin();
		}

		#endregion
	}
}
