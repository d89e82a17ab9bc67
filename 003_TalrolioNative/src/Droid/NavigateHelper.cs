/*
 * Opens detail screens from bare ids or a model. Each NavigateTo extension shows a loading HUD,
 * fetches the item through Container.TalrolioApp, and on success dismisses the HUD, builds the
 * target activity's route and hands it to StartActivity. A failed result shows an error built by
 * the result's GetMessage; a thrown exception shows the localized sentence, and it is not
 * rethrown. StartActivity picks the fragment or activity overload by the owner's runtime type,
 * both with the same slide animations. NavigateToThread adds entry and visible-rank lookups to
 * work out which page to open.
 */
using System;

using System.Threading.Tasks;

using Android.Content;
using Android.Views;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;

using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public static class NavigateHelper
    {
        /// <summary>
        /// The owner is typed Object so that fragments and activities can both call these helpers.
        /// A BaseFragment is tried first, and the activity overload takes an extra false argument.
        /// An owner of neither type starts nothing, and because callers dismiss the HUD just before
        /// this call, the tap then ends with no visible result.
        /// </summary>
        public static void StartActivity<TActivity, TRoute>(Object owner, TRoute route)
        {
            BaseFragment fragment = owner as BaseFragment;
            if (fragment != null)
                fragment.StartActivity<TActivity, TRoute>(route, true, Resource.Animation.abc_slide_in_from_right, Resource.Animation.abc_slide_out_from_left);
            else
            {
                Android.App.Activity activity = owner as Android.App.Activity;
                if (activity != null)
                    activity.StartActivity<TActivity, TRoute>(route, false, true, Resource.Animation.abc_slide_in_from_right, Resource.Animation.abc_slide_out_from_left);
            }
        }

        /// <summary>
        /// Fetches the feed item by faction and id, then opens CommentsActivity on it. The
        /// comment_id argument is passed through unchanged, including when it is null.
        /// </summary>
        public async static Task NavigateToComment(this Object owner, Context context, FactionPublic faction, Guid feed_item_id, Guid? comment_id)
        {
            try
            {
                // Shown before the request. The success branch dismisses it, while both failure
                // paths call ShowErrorWithStatus instead of Dismiss.
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.FeedItemGetAsync(faction.faction_id, feed_item_id);

                // IsSuccess decides between navigation and the error HUD, and data.item is read
                // only on this branch.
                if (data.IsSuccess())
                {
                    HUD.Dismiss();

                    var route = CommentsActivity.CreateRoute(data.item, true, comment_id);
                    // The type arguments name both the activity and its route type, and
                    // StartActivity forwards them to the fragment or activity overload.
                    StartActivity<CommentsActivity, CommentsActivity.RouteInfo>(owner, route);
                }
                else
                {
                    // The result's GetMessage builds the text and is given the localized sentence
                    // as its argument. The catch below shows that sentence directly.
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception)
            {
                // Covers exceptions from the request, the route builder or the activity start, and
                // nothing is rethrown to the awaiting caller.
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }

        /// <summary>
        /// Loads the bulletin and opens its detail screen, passing the faction into the route
        /// alongside the fetched item.
        /// </summary>
        public async static Task NavigateToBulletin(this Object owner, Context context, FactionPublic faction, Guid bulletin_id)
        {
            try
            {
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.BulletinGetAsync(faction.faction_id, bulletin_id);

                if (data.IsSuccess())
                {
                    HUD.Dismiss();

					var route = BulletinDetailActivity.CreateRoute(faction, data.item);
					StartActivity<BulletinDetailActivity, BulletinDetailActivity.RouteInfo>(owner, route);
                }
                else
                {
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception ex)
            {
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }

        /// <summary>
        /// Follows the same pattern for a program, routed to ProgramDetailActivity.
        /// </summary>
        public async static Task NavigateToProgram(this Object owner, Context context, FactionPublic faction, Guid program_id)
        {
            try
            {
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.ProgramGetAsync(faction.faction_id, program_id);

                if (data.IsSuccess())
                {
                    HUD.Dismiss();

                    var route = ProgramDetailActivity.CreateRoute(faction, data.item);
                    StartActivity<ProgramDetailActivity, ProgramDetailActivity.RouteInfo>(owner, route);
                }
                else
                {
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception ex)
            {
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }

        /// <summary>
        /// FormDetailActivity's route receives only the faction id rather than the whole faction,
        /// plus a false flag.
        /// </summary>
        public async static Task NavigateToForm(this Object owner, Context context, FactionPublic faction, Guid form_id)
        {
            try
            {
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.FormGetAsync(faction.faction_id, form_id);

                if (data.IsSuccess())
                {
                    HUD.Dismiss();

					var route = FormDetailActivity.CreateRoute(data.item, false, faction.faction_id);
					StartActivity<FormDetailActivity, FormDetailActivity.RouteInfo>(owner, route);
                }
                else
                {
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception ex)
            {
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }

        /// <summary>
        /// Remarks belong to a bulletin, so the bulletin is fetched by bulletin_id. The remark_id
        /// is only forwarded to the route with a true flag and is not fetched here.
        /// </summary>
        public async static Task NavigateToRemark(this Object owner, Context context, FactionPublic faction, Guid bulletin_id, Guid? remark_id = null)
        {
            try
            {
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.BulletinGetAsync(faction.faction_id, bulletin_id);

                if (data.IsSuccess())
                {
                    HUD.Dismiss();

                    var route = RemarksActivity.CreateRoute(faction, data.item, true, remark_id);
                    StartActivity<RemarksActivity, RemarksActivity.RouteInfo>(owner, route);
                }
                else
                {
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception ex)
            {
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }

		/// <summary>
		/// Takes a Message instead of ids. Its conversation_id selects the conversation to fetch,
		/// and its message_id goes into the route, the same path NavigateToConversation takes with
		/// separate ids.
		/// </summary>
		public async static Task NavigateToMessage(this Object owner, Context context, FactionPublic faction, Message message)
		{
			try
			{
				HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.ConversationGetAsync(faction.faction_id, message.conversation_id);

				if (data.IsSuccess())
				{
					HUD.Dismiss();

					var route = ConversationActivity.CreateRoute(faction, data.item, message.message_id);
					StartActivity<ConversationActivity, ConversationActivity.RouteInfo>(owner, route);
				}
				else
				{
					HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
				}
			}
			catch (System.Exception ex)
			{
				HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
			}
		}

		/// <summary>
		/// Uses OccasionGetWithItemsAsync, whereas NavigateToOccasionRemark uses OccasionGetAsync
		/// for an occasion id.
		/// </summary>
		public async static Task NavigateToOccasion(this Object owner, Context context, FactionPublic faction, Guid occasion_id)
		{
			try
			{
				HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

				var data = await Container.TalrolioApp.OccasionGetWithItemsAsync(faction.faction_id, occasion_id);

				if (data.IsSuccess())
				{
					HUD.Dismiss();

					var route = OccasionActivity.CreateRoute(faction, data.item);
					StartActivity<OccasionActivity, OccasionActivity.RouteInfo>(owner, route);
				}
				else
				{
					HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
				}
			}
			catch (System.Exception ex)
			{
				HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
			}
		}

        /// <summary>
        /// The program is fetched by program_id, and program_remark_id is forwarded to the route
        /// even when it is null.
        /// </summary>
        public async static Task NavigateToProgramRemark(this Object owner, Context context, FactionPublic faction, Guid program_id, Guid? program_remark_id)
        {
            try
            {
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.ProgramGetAsync(faction.faction_id, program_id);

                if (data.IsSuccess())
                {
                    HUD.Dismiss();

                    // The route takes the program reduced by ToSimple rather than the full fetched
                    // model.
                    var route = ProgramRemarksActivity.CreateRoute(faction, data.item.ToSimple(), program_remark_id);
                    StartActivity<ProgramRemarksActivity, ProgramRemarksActivity.RouteInfo>(owner, route);
                }
                else
                {
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception ex)
            {
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }

        /// <summary>
        /// Fetches the occasion through OccasionGetAsync and forwards occasion_remark_id to
        /// OccasionRemarksActivity.
        /// </summary>
        public async static Task NavigateToOccasionRemark(this Object owner, Context context, FactionPublic faction, Guid occasion_id, Guid? occasion_remark_id)
        {
            try
            {
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.OccasionGetAsync(faction.faction_id, occasion_id);

                if (data.IsSuccess())
                {
                    HUD.Dismiss();

                    var route = OccasionRemarksActivity.CreateRoute(faction, data.item, occasion_remark_id);
                    StartActivity<OccasionRemarksActivity, OccasionRemarksActivity.RouteInfo>(owner, route);
                }
                else
                {
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception ex)
            {
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }

        /// <summary>
        /// Fetches the conversation and hands the optional message_id, null by default, to the
        /// route builder unchanged.
        /// </summary>
        public async static Task NavigateToConversation(this Object owner, Context context, FactionPublic faction, Guid conversation_id, Guid? message_id = null)
        {
            try
            {
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.ConversationGetAsync(faction.faction_id, conversation_id);

                if (data.IsSuccess())
                {
                    HUD.Dismiss();

                    var route = ConversationActivity.CreateRoute(faction, data.item, message_id);
                    StartActivity<ConversationActivity, ConversationActivity.RouteInfo>(owner, route);
                }
                else
                {
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception ex)
            {
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }

        /// <summary>
        /// Opens a thread at a computed page. With entry_id, the entry is fetched and its thread_id
        /// and rank give the visible rank; with only rank, the visible rank comes from thread_id
        /// and that rank; with neither, page stays 0 and routeEntry stays null. The route receives
        /// the caller's rank, not the visible rank.
        /// </summary>
        public async static Task NavigateToThread(this Object owner, Context context, FactionPublic faction, Guid thread_id, Guid? entry_id = null, Int32? rank = null)
        {
            try
            {
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.ThreadGetAsync(faction.faction_id, thread_id);

                if (data.IsSuccess())
                {
                    // Stays 0 when neither entry_id nor rank is given, and the route builder
                    // receives it as is.
                    var page = 0;
                    Talrolio.SDK.Models.Entry routeEntry = null;

                    if (entry_id != null)
                    {
                        // The rank lookup below uses the entry's own thread_id, not the thread_id
                        // argument.
                        var entryData = await Container.TalrolioApp.EntryGetAsync(faction.faction_id, entry_id.Value);

                        if (!entryData.IsSuccess())
                        {
                            // These inner failures show only the localized sentence, not a message
                            // from the result, and they return before HUD.Dismiss.
                            HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
                            return;
                        }

                        // Both lookups must succeed before any page is computed, and a failure in
                        // either stops navigation.
                        var rankData = await Container.TalrolioApp.EntryGetVisibleRankAsync(faction.faction_id, entryData.item.thread_id, entryData.item.rank);

                        if (!rankData.IsSuccess())
                        {
                            HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
                            return;
                        }

                        // Computes the ceiling of visible rank over page size by truncating, then
                        // adding one when there is a remainder. Rank 45 with page size 20 gives 2,
                        // remainder 5, so page 3. Rank 40 gives exactly 2, and rank 0 gives page
                        // 0.
                        page = (Int32)Math.Truncate((Decimal)rankData.item / Container.TalrolioApp.AppConfig.Entries.PageSize);

                        if (rankData.item % Container.TalrolioApp.AppConfig.Entries.PageSize > 0)
                            page++;

						// Only this branch sets routeEntry, so the route carries an entry only
						// when entry_id was given.
						routeEntry = entryData.item;
                    }
                    else if (rank != null)
					{
						// The same lookup, keyed by the thread_id argument and the caller's rank.
						// No entry is fetched, so routeEntry stays null.
						var rankData = await Container.TalrolioApp.EntryGetVisibleRankAsync(faction.faction_id, thread_id, rank.Value);
						
                        if (!rankData.IsSuccess())
                        {
                            HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
                            return;
                        }

                        page = (Int32)Math.Truncate((Decimal)rankData.item / Container.TalrolioApp.AppConfig.Entries.PageSize);

						if (rankData.item % Container.TalrolioApp.AppConfig.Entries.PageSize > 0)
                            page++;
					}

                    // Dismissed only once every lookup has succeeded, so the HUD also covers the
                    // entry and rank requests.
                    HUD.Dismiss();

                    var route = ThreadDetailActivity.CreateRoute(faction, data.item, page, routeEntry, rank);
                    StartActivity<ThreadDetailActivity, ThreadDetailActivity.RouteInfo>(owner, route);
                }
                else
                {
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception ex)
            {
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }

        /// <summary>
        /// Loads the topic and opens TopicDetailActivity with the faction and the fetched item.
        /// </summary>
        public async static Task NavigateToTopic(this Object owner, Context context, FactionPublic faction, Guid topic_id)
        {
            try
            {
                HUD.Show(context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));

                var data = await Container.TalrolioApp.TopicGetAsync(faction.faction_id, topic_id);

                if (data.IsSuccess())
                {
                    HUD.Dismiss();

                    var route = TopicDetailActivity.CreateRoute(faction, data.item);
                    StartActivity<TopicDetailActivity, TopicDetailActivity.RouteInfo>(owner, route);
                }
                else
                {
                    HUD.ShowErrorWithStatus(context, data.GetMessage(Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments.")), 1500);
                }
            }
            catch (System.Exception ex)
            {
                HUD.ShowErrorWithStatus(context, Container.TalrolioApp.GetLocalizedText(I18NToken.UnableToLoadRequestedItem, "Unable to load requested item. Please try again in a few moments."), 1500);
            }
        }
    }
}
