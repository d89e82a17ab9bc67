/*
 * Opens the package item screen after loading its signing info, and provides paired helpers for
 * passing results back between activities through Intent extras. The activity and fragment entry
 * points both lead to one worker, which shows a loading HUD, fetches the signing info and starts
 * PackageItemActivity from whichever kind of owner it was given. The result helpers keep plain
 * strings and the finish flag under the "_changed" extra, and objects serialized with Json.NET
 * under "item_json".
 */
using System;

using Android.App;
using Android.Content;

using Newtonsoft.Json;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Shared.Models;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	public static class _NavigationExtensions
	{
		public static void NavigateToPackageItem(this BaseActivity activity, FactionPublic factionPublic, BaseViewModel viewModel, Guid seat_package_item_id)
		{
			// An activity is its own Context, so it is passed as both owner and context.
			NavigateToPackageItem(activity, activity, factionPublic, viewModel, seat_package_item_id);
		}

		public static void NavigateToPackageItem(this BaseFragment fragment, FactionPublic factionPublic, BaseViewModel viewModel, Guid seat_package_item_id)
		{
			NavigateToPackageItem(fragment, fragment.Context, factionPublic, viewModel, seat_package_item_id);
		}

		/// <summary>
		/// The owner starts the next activity, and the context is used only for the HUD. If the
		/// owner is neither a BaseActivity nor a BaseFragment, a successful load dismisses the HUD
		/// but opens nothing.
		/// </summary>
		public static void NavigateToPackageItem(object owner, Context context, FactionPublic factionPublic, BaseViewModel viewModel, Guid seat_package_item_id)
		{
			CoreUtility.ExecuteMethodAsync(nameof(NavigateToPackageItem), async () =>
			{
				try
				{
					HUD.Show(context, viewModel.Text_General_Loading);

					var response = await Container.TalrolioApp.GetSigningInfoUnsafeAsync(factionPublic.faction_id, seat_package_item_id);
					if (response.IsSuccess())
					{
						HUD.Dismiss();

						var activityRoute = PackageItemActivity.CreateRoute(factionPublic, response.item);

						var activity = owner as BaseActivity;
						var fragment = owner as BaseFragment;

						if (activity != null)
						{
							activity.StartActivity<PackageItemActivity, PackageItemActivity.RouteInfo>(activityRoute, bounceAnimation: true, animEnter: Resource.Animation.anim_activity_fragment_scale_in, animExit: Resource.Animation.anim_activity_fragment_scale_out);
						}

						if (fragment != null)
						{
							fragment.StartActivity<PackageItemActivity, PackageItemActivity.RouteInfo>(activityRoute, bounceAnimation: true, animEnter: Resource.Animation.anim_activity_fragment_scale_in, animExit: Resource.Animation.anim_activity_fragment_scale_out);
						}
					}
					else
					{
						HUD.ShowErrorWithStatus(context, viewModel.Text_General_UnableToLoad, 1500);
					}
				}
				catch (Exception ex)
				{
					Container.Track.LogError(ex, nameof(NavigateToPackageItem));
					HUD.ShowErrorWithStatus(context, viewModel.Text_General_UnableToLoad, 1500);
				}
			});
		}

		public static void SetContentChangedResult(this BaseActivity activity, string data)
		{
			var result = new Intent();
			result.PutExtra("_changed", data);
			activity.SetResult(Result.Ok, result);
		}

		/// <summary>
		/// Returns null when the intent exists but has no "_changed" extra. The empty string is
		/// returned only when the intent itself is null.
		/// </summary>
		public static string GetContentChangedResult(this BaseActivity activity, Intent intent)
		{
			if (intent != null)
			{
				return intent.GetStringExtra("_changed");
			}

			return string.Empty;
		}

		public static void SetContentChangedResultJson(this BaseActivity activity, object data)
		{
			var result = new Intent();
			result.PutExtra("item_json", JsonConvert.SerializeObject(data));
			activity.SetResult(Result.Ok, result);
		}

		/// <summary>
		/// Returns default(TObject) when the intent is null or the extra is missing or empty.
		/// Malformed JSON makes DeserializeObject throw to the caller.
		/// </summary>
		public static TObject GetContentChangedResultJson<TObject>(this BaseActivity activity, Intent intent)
		{
			if (intent != null)
			{
				var getJsonResponse = intent.GetStringExtra("item_json");
				if (!string.IsNullOrEmpty(getJsonResponse))
				{
					return JsonConvert.DeserializeObject<TObject>(getJsonResponse);
				}
			}

			return default(TObject);
		}

		/// <summary>
		/// Same lookup as the activity overload, for results delivered to a fragment.
		/// </summary>
		public static TObject GetContentChangedResultJson<TObject>(this BaseFragment fragment, Intent intent)
		{
			if (intent != null)
			{
				var getJsonResponse = intent.GetStringExtra("item_json");
				if (!string.IsNullOrEmpty(getJsonResponse))
				{
					return JsonConvert.DeserializeObject<TObject>(getJsonResponse);
				}
			}

			return default(TObject);
		}

		/// <summary>
		/// Writes "finish" under the same "_changed" key that SetContentChangedResult uses.
		/// GetContentChangedResult therefore returns "finish" here, and a content string equal to
		/// "finish" reads as a finish request.
		/// </summary>
		public static void SetResultShouldFinish(this BaseActivity activity)
		{
			var result = new Intent();
			result.PutExtra("_changed", "finish");
			activity.SetResult(Result.Ok, result);
		}

		public static bool GetResultShouldFinish(this BaseActivity activity, Intent intent)
		{
			if (intent != null)
			{
				return intent.GetStringExtra("_changed") == "finish";
			}

			return false;
		}
	}
}
