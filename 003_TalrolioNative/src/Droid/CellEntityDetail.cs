/*
 * Renders one scored detail row of an entity and opens that row's discussion thread on tap.
 * BindData shows an optional group header coloured by rating, shows a discussion link when
 * thread_id is set, and sizes a bar through a layout weight that follows the rating. The single
 * tap handler that EnsureInitialized attaches calls NavigateToForum. NavigateToForum loads the
 * thread through the app container while a progress HUD is shown, then starts the thread screen
 * from the EntityDetailActivity stored during BindData.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	/// <summary>
	/// EntityDetailActivity uses this cell for every row whose ui_tag is not "text", "header" or
	/// "hti".
	/// </summary>
	public class CellEntityDetail : CoreCell<EntityDetail>
	{
		private EntityDetailActivity _activity;
		private bool _initialized;

		/// <summary>
		/// CONSTRUCTOR
		/// </summary>
		public CellEntityDetail()
			: base(nameof(CellEntityDetail))
		{
		}
		public override int ResourceID => Resource.Layout.CellEntityDetail;

		#region Controls
		protected TextView lblName => GetControl<TextView>(Resource.Id.lblText);
		protected TextView lblRatingName => GetControl<TextView>(Resource.Id.lblRatingName);
		protected TextView lblMore => GetControl<TextView>(Resource.Id.icnMore);
		protected TextView lblViewDiscussion => GetControl<TextView>(Resource.Id.lblViewDiscussion);
		protected View vwForeGround => GetControl<View>(Resource.Id.vwForeGround);
		protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);
		protected LinearLayout vwHeader => GetControl<LinearLayout>(Resource.Id.vwHeader);
		protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);
		#endregion Controls

		#region Public Methods
		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (_initialized) { return; }
				_initialized = true;

				vwRoot.Click += vwRoot_Click;
			});
		}

		public override void BindData(object owner, Context context, EntityDetail data)
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();
				Data = data;
				// owner must be the EntityDetailActivity, because the discussion label text and
				// NavigateToForum read its view model.
				_activity = owner as EntityDetailActivity;

				// A group_start puts a header above this row showing the group name, with a
				// background picked from this row's rating; a null rating counts as 0.
				if (data.group_start != null)
				{
					lblHeader.Text = data.group_start.name;
					vwHeader.SetGone(false);
					lblHeader.SetGone(false);

					string color = "";
					// Ratings above 3 and negative ratings fall to the default branch, so they
					// share the colour used for rating 3.
					switch (data.rating ?? 0)
					{
						case 0:
							color = "#7e7e7e";
							break;
						case 1:
							color = CoreAssumptions.COLOR_EntityGreen;
							break;
						case 2:
							color = CoreAssumptions.COLOR_EntityOrange;
							break;
						case 3:
							color = CoreAssumptions.COLOR_EntityRed;
							break;
						case 4:
						default:
							color = CoreAssumptions.COLOR_EntityRed;
							break;
					}
					vwHeader.SetBackgroundColor(_ViewExtensions.ConvertHexToColor(color));
				}
				else
				{
					vwHeader.SetGone(true);
					lblHeader.SetGone(true);
					lblHeader.Text = "";
				}

				// Rows without a thread hide the link; NavigateToForum checks thread_id as well,
				// so tapping such a row does nothing.
				if (Data.thread_id != null)
				{
					lblViewDiscussion.Text = _activity.ViewModel.Text_ViewDiscussion;
					lblMore.SetHidden(false);
					lblViewDiscussion.SetHidden(false);
				}
				else
				{
					lblMore.SetHidden(true);
					lblViewDiscussion.SetHidden(true);
				}
					
				lblName.Text = data.name;
				lblRatingName.Text = data.rating_name;

				var width = 0;
				var color2 = CoreAssumptions.COLOR_FocusGreen;
				// Maps the rating to a fill percentage: 0 gives 0, 1 gives 25, 2 gives 50, 3 gives
				// 75, and any other value gives 100.
				switch (data.rating ?? 0)
				{
					case 0:
						width = 0;
						color2 = "#ffffff";
						break;
					case 1:
						width = 25;
						color2 = CoreAssumptions.COLOR_EntityGreen;
						break;
					case 2:
						width = 50;
						color2 = CoreAssumptions.COLOR_EntityOrange;
						break;
					case 3:
						width = 75;
						color2 = CoreAssumptions.COLOR_EntityRed;
						break;
					case 4:
					default:
						width = 100;
						color2 = CoreAssumptions.COLOR_EntityRed;
						break;
				}
				// The foreground view gets the remainder. Rating 1 gives width 25 and weight 75,
				// and rating 4 gives weight 0, so the foreground shrinks as the rating grows.
				var weight = 100 - width;
				vwForeGround.SetLinearLayoutWeight(Context, weight);
				vwForeGround.SetBackgroundColor(_ViewExtensions.ConvertHexToColor(color2));
			});
		}

		/// <summary>
		/// Move to thread
		/// </summary>
		private void NavigateToForum()
		{
			ExecuteMethodAsync(nameof(NavigateToForum), async () =>
			{
				if (Data.thread_id != null)
				{
					try
					{
						HUD.Show(Context, _activity.ViewModel.Text_General_Loading);

						// Fetches the thread by faction id and thread id before navigating,
						// because the route for ThreadDetailActivity carries the loaded item.
						var data = await Container.TalrolioApp.ThreadGetAsync(_activity.ViewModel.Faction.faction_id, Data.thread_id.Value, null);
						if (data.IsSuccess())
						{
							HUD.Dismiss();
							var route = ThreadDetailActivity.CreateRoute(_activity.ViewModel.Faction, data.item);
							_activity.StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(route, false, true, Resource.Animation.open_enter, Resource.Animation.open_exit);
						}
						else
						{
							// A failed result and a thrown exception both end with the same error
							// HUD and the same 1500 duration argument; only exceptions are logged,
							// tagged with this cell's TrackPrefix.
							HUD.ShowErrorWithStatus(Context, _activity.ViewModel.Text_General_UnableToLoad, 1500);
						}
					}
					catch (Exception ex)
					{
						Container.Track.LogError(ex, TrackPrefix + ":NavigateToForum");

						HUD.ShowErrorWithStatus(Context, _activity.ViewModel.Text_General_UnableToLoad, 1500);
					}
				}
			});
		}
		#endregion Public Methods

		#region Event Handlers
		/// <summary>
		/// A cell was clicked
		/// </summary>
		private void vwRoot_Click(object sender, EventArgs e)
		{
			NavigateToForum();
		}
		#endregion Event Handlers
	}
}
