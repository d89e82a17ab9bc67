// Stand-in for the Talrolio server's survey routes: the member's survey account, missions and answers, credits and their redemption.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// A member's survey account ("suzyaccounts", id = the account's) holds the profile they
    /// share (active once the faction's profile questions are answered); per faction its credits are a "suzyaccountfactions" record. A faction's missions
    /// ("missions", MissionSlim with the credits they give as points) are answered action by
    /// action; the last answer completes the mission and earns its points. An offer
    /// ("suzyoffers") is redeemed for its points_required.
    /// </summary>
    public static class SurveyRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/surveys/{faction_id:guid}/self", (HttpContext context) =>
            {
                lock (store.Sync) return Replies.Item(Records.Find(store, "suzyaccounts", Records.Caller(context).account_id));
            });
            app.MapPost("/api/surveys/{faction_id:guid}/self/update", async (HttpContext context, Guid faction_id) => Update(store, Records.Caller(context), faction_id, await ResourceRoutes.ReadBody(context)));
            app.MapGet("/api/surveys/{faction_id:guid}/self/available", (HttpContext context, Guid faction_id) => Available(store, context, faction_id, false));
            app.MapGet("/api/surveys/{faction_id:guid}/self/profile_questions", (HttpContext context, Guid faction_id) => Available(store, context, faction_id, true));
            app.MapPost("/api/surveys/{faction_id:guid}/respond", async (HttpContext context, Guid faction_id) => Respond(store, Records.Caller(context), faction_id, await ResourceRoutes.ReadBody(context), false));
            app.MapPost("/api/surveys/{faction_id:guid}/skip", async (HttpContext context, Guid faction_id) => Respond(store, Records.Caller(context), faction_id, await ResourceRoutes.ReadBody(context), true));
            app.MapPost("/api/suzyredemptions/{faction_id:guid}/redeem", async (HttpContext context, Guid faction_id) => Redeem(store, Records.Caller(context), faction_id, await ResourceRoutes.ReadBody(context)));
            app.MapGet("/api/suzyredemptions/{faction_id:guid}/for_suzyaccount/{id:guid}", (HttpContext context, Guid faction_id, Guid id) =>
            {
                lock (store.Sync)
                {
                    // Each with the offer it redeemed, which the list shows.
                    var found = Records.Where(store, "suzyredemptions", r => Records.Refers(r, "faction_id", faction_id) && Records.Refers(r, "suzy_account_id", id))
                        .OrderByDescending(r => r["redeemed_utc"]?.ToString(), StringComparer.Ordinal)
                        .Select(r =>
                        {
                            var shown = (JsonObject)r.DeepClone();
                            shown["suzy_offer"] = Records.Named(store, r, "suzy_offer_id", "suzyoffers", out _)?.DeepClone();
                            return shown;
                        }).ToList();
                    return Records.Page(context, found);
                }
            });
        }

        /// <summary>The member's survey account with the profile they send (made on the first send).</summary>
        private static IResult Update(Store store, User user, Guid faction_id, JsonObject profile)
        {
            if (string.IsNullOrWhiteSpace(profile?["first_name"]?.ToString()) || string.IsNullOrWhiteSpace(profile["handle"]?.ToString()))
            {
                return Replies.Fail("A first name and a user name are needed.");
            }
            lock (store.Sync)
            {
                var account = Records.Find(store, "suzyaccounts", user.account_id) ?? new JsonObject
                {
                    ["suzy_account_id"] = user.account_id.ToString(),
                    ["account_id"] = user.account_id.ToString(),
                    ["user_id"] = user.account_id.ToString(),
                    ["accept_terms_utc"] = Records.Now(),
                };
                account["suzy_account_status"] = Status(store, user, faction_id);
                account["profile_data"] = profile.DeepClone();
                account["profile_confirmed_utc"] = Records.Now();
                account["display_name"] = profile["handle"].DeepClone();
                store.Put("suzyaccounts", account);
                return Replies.Item(account);
            }
        }

        /// <summary>Active (3) once no profile question of the faction is left open, else FillingProfile (0).</summary>
        static int Status(Store store, User user, Guid faction_id)
        {
            return store.Resource("missions").Values.Any(m => Records.Refers(m, "faction_id", faction_id) && (bool?)m["profile"] == true && !Completed(store, user, m["mission_id"]?.ToString())) ? 0 : 3;
        }

        static JsonObject Credits(Store store, User user, Guid faction_id)
        {
            return Records.OfFaction(store, "suzyaccountfactions", faction_id, "suzy_account_id", user.account_id, new JsonObject
            {
                ["suzy_account_faction_id"] = Guid.NewGuid().ToString(),
                ["total_earned_points"] = 0,
                ["total_redeemed_points"] = 0,
                ["total_unredeemed_points"] = 0,
            });
        }

        static bool Completed(Store store, User user, string mission_id)
        {
            return store.Resource("suzyresponses").Values.Any(r => Records.Refers(r, "account_id", user.account_id) && r["mission_id"]?.ToString() == mission_id && (bool?)r["completes"] == true);
        }

        /// <summary>The faction's missions the member has not finished (profile questions or the others), with their credits as meta.</summary>
        private static IResult Available(Store store, HttpContext context, Guid faction_id, bool profile)
        {
            var user = Records.Caller(context);
            lock (store.Sync)
            {
                if (Records.Find(store, "suzyaccounts", user.account_id) == null)
                {
                    return Replies.Fail("The member has no survey account yet.");
                }
                var found = Records.Where(store, "missions", m => Records.Refers(m, "faction_id", faction_id) && ((bool?)m["profile"] == true) == profile && !Completed(store, user, m["mission_id"]?.ToString()));
                var reply = Records.PageBody(context, found);
                reply["meta"] = Credits(store, user, faction_id).DeepClone();
                return Replies.Json(reply);
            }
        }

        /// <summary>Every action of a mission in order: the pending phases' steps' actions, else its first action.</summary>
        static List<JsonObject> Actions(JsonObject mission)
        {
            var actions = (mission["pending_phases"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()
                .SelectMany(p => (p["pending_steps"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                .SelectMany(s => (s["pending_actions"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()).ToList();
            return actions.Count > 0 ? actions : new[] { mission["first_action"] as JsonObject }.Where(a => a != null).ToList();
        }

        /// <summary>
        /// An answer (or a skip) to an action of an open mission; the reply is the mission's next
        /// action, none when this was its last, which completes the mission and earns its points.
        /// </summary>
        private static IResult Respond(Store store, User user, Guid faction_id, JsonObject input, bool skip)
        {
            var feedback = input?["feedback"] as JsonObject;
            Guid mission_id;
            if (feedback == null || !Guid.TryParse(feedback["mission_id"]?.ToString(), out mission_id))
            {
                return Replies.Fail("An answer needs its mission.");
            }
            lock (store.Sync)
            {
                var mission = Records.Find(store, "missions", mission_id);
                if (mission == null || !Records.Refers(mission, "faction_id", faction_id) || Completed(store, user, mission_id.ToString()))
                {
                    return Replies.Fail("That mission is not open.");
                }
                var actions = Actions(mission);
                int index = actions.FindIndex(a => a["action_id"]?.ToString() == feedback["action_id"]?.ToString());
                if (index < 0)
                {
                    return Replies.Fail("That action is not part of the mission.");
                }
                bool last = skip || index == actions.Count - 1;
                store.Put("suzyresponses", new JsonObject
                {
                    ["account_id"] = user.account_id.ToString(),
                    ["mission_id"] = mission_id.ToString(),
                    ["action_id"] = feedback["action_id"]?.DeepClone(),
                    ["skipped"] = skip,
                    ["completes"] = last,
                    ["input"] = input.DeepClone(),
                    ["stamp_utc"] = Records.Now(),
                });
                var credits = Credits(store, user, faction_id);
                var account = Records.Find(store, "suzyaccounts", user.account_id);
                if (account != null)
                {
                    account["suzy_account_status"] = Status(store, user, faction_id);
                }
                if (last && !skip)
                {
                    int points = (int?)mission["points"] ?? 0;
                    credits["total_earned_points"] = (int)credits["total_earned_points"] + points;
                    credits["total_unredeemed_points"] = (int)credits["total_unredeemed_points"] + points;
                    credits["latest_completed_utc"] = Records.Now();
                }
                if (skip)
                {
                    return Replies.Done();
                }
                var reply = new JsonObject { ["success"] = true, ["item"] = last ? null : actions[index + 1].DeepClone(), ["meta"] = credits.DeepClone() };
                return Replies.Json(reply);
            }
        }

        /// <summary>An offer costs its points_required out of the member's unredeemed credits; the redemption starts as Preparing.</summary>
        private static IResult Redeem(Store store, User user, Guid faction_id, JsonObject redemption)
        {
            Guid offer_id;
            if (redemption == null || !Guid.TryParse(redemption["suzy_offer_id"]?.ToString(), out offer_id))
            {
                return Replies.Fail("Name the offer to redeem.");
            }
            lock (store.Sync)
            {
                var offer = Records.Find(store, "suzyoffers", offer_id);
                if (offer == null || !Records.Refers(offer, "faction_id", faction_id) || (bool?)offer["enabled"] == false)
                {
                    return Replies.Fail("That offer is not available.");
                }
                var credits = Credits(store, user, faction_id);
                int cost = (int?)offer["points_required"] ?? 0;
                if ((int)credits["total_unredeemed_points"] < cost)
                {
                    return Replies.Fail("Not enough credits for this offer.");
                }
                credits["total_unredeemed_points"] = (int)credits["total_unredeemed_points"] - cost;
                credits["total_redeemed_points"] = (int)credits["total_redeemed_points"] + cost;
                redemption.Remove("suzy_offer");
                redemption["faction_id"] = faction_id.ToString();
                redemption["suzy_account_id"] = user.account_id.ToString();
                redemption["redeemed_points"] = cost;
                redemption["redeemed_utc"] = Records.Now();
                redemption["suzy_redemption_status"] = 0;
                store.Put("suzyredemptions", redemption);
                return Replies.Item(credits);
            }
        }
    }
}
