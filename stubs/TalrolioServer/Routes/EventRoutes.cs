// Stand-in for the Talrolio server's event routes: a faction's occasions by date, RSVPs, items to bring, attendees and calendar marks.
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
    /// Each account answers an occasion once ("occasionresponses": response 0 attending, 1
    /// tentative, 2 declined), and may claim its free items. Lists carry the caller's answer.
    /// </summary>
    public static class EventRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/occasions/for_account_faction/{faction_id:guid}", (HttpContext context, Guid faction_id) => Occasions(store, context, faction_id, false));
            app.MapGet("/api/occasions/for_account_faction/{faction_id:guid}/list", (HttpContext context, Guid faction_id) => Occasions(store, context, faction_id, true));
            app.MapGet("/api/occasions/{id:guid}/with_items", (HttpContext context, Guid id) => WithItems(store, Records.Caller(context), id));
            app.MapGet("/api/occasions/{id:guid}/available_items", (HttpContext context, Guid id) => Available(store, context, id));
            app.MapGet("/api/occasions/{id:guid}/attendees", (HttpContext context, Guid id, string keyword) => Attendees(store, context, id, keyword));
            app.MapPost("/api/occasions/respond", async Task<IResult> (HttpContext context) => Respond(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/occasions/downloaded/{id:guid}/{calendar_id}", (Guid id, string calendar_id) => Mark(store, "occasionresponses", id, calendar_id));
            app.MapPost("/api/occasions/synchronized/{id:guid}/{calendar_id}", (HttpContext context, Guid id, string calendar_id) =>
            {
                lock (store.Sync)
                {
                    var response = Answer(store, Records.Caller(context), id);
                    return response == null ? Replies.Fail("The occasion has no answer of this account.") : Mark(store, "occasionresponses", Guid.Parse(response["occasion_response_id"].ToString()), calendar_id);
                }
            });
        }

        internal static JsonObject Answer(Store store, User user, Guid occasion_id)
        {
            return store.Resource("occasionresponses").Values.FirstOrDefault(r => Records.Refers(r, "occasion_id", occasion_id) && Records.Refers(r, "account_id", user.account_id));
        }

        static JsonObject WithAnswer(Store store, User user, JsonObject occasion)
        {
            var copy = (JsonObject)occasion.DeepClone();
            copy["occasion_response"] = Answer(store, user, Guid.Parse(occasion["occasion_id"].ToString()))?.DeepClone();
            copy["remark_total"] = store.Resource("occasionremarks").Values.Count(r => Records.Refers(r, "occasion_id", Guid.Parse(occasion["occasion_id"].ToString())));
            return copy;
        }

        /// <summary>
        /// The faction's occasions overlapping start..end (the list: from start on, the first take by
        /// start time), latest first, as the app's list turns them round to read from the earliest on;
        /// only those the caller answered when asked, of a category, matching a keyword.
        /// </summary>
        private static IResult Occasions(Store store, HttpContext context, Guid faction_id, bool list)
        {
            var query = context.Request.Query;
            var user = Records.Caller(context);
            var start = Records.Time(query["start"]) ?? DateTime.MinValue;
            var end = list ? DateTime.MaxValue : Records.Time(query["end"]) ?? DateTime.MaxValue;
            bool onlyMine = string.Equals(query["only_responded"], "true", StringComparison.OrdinalIgnoreCase);
            string category = query["occasion_category_id"], keyword = query["keyword"];
            lock (store.Sync)
            {
                var found = Records.Where(store, "occasions", o => Records.Refers(o, "faction_id", faction_id)
                        && (Records.Time(o["end_utc"]?.ToString() ?? o["start_utc"]?.ToString()) ?? DateTime.MaxValue) >= start
                        && (Records.Time(o["start_utc"]?.ToString()) ?? DateTime.MinValue) <= end
                        && (string.IsNullOrEmpty(category) || string.Equals(o["occasion_category_id"]?.ToString(), category, StringComparison.OrdinalIgnoreCase))
                        && Records.Mentions(o, keyword)
                        && (!onlyMine || Answer(store, user, Guid.Parse(o["occasion_id"].ToString())) != null))
                    .OrderBy(o => Records.Time(o["start_utc"]?.ToString()) ?? DateTime.MinValue)
                    .Select(o => WithAnswer(store, user, o)).ToList();
                var reply = Replies.PageBody(found, 0, list ? Records.Number(context, "take", 10) : Math.Max(found.Count, 1));
                reply["items"] = new JsonArray(reply["items"].AsArray().Reverse().Select(o => o.DeepClone()).ToArray());
                return Replies.Json(reply);
            }
        }

        private static List<JsonObject> Items(Store store, Guid occasion_id)
        {
            return Records.Where(store, "occasionitems", i => Records.Refers(i, "occasion_id", occasion_id));
        }

        private static IResult WithItems(Store store, User user, Guid id)
        {
            lock (store.Sync)
            {
                var occasion = Records.Find(store, "occasions", id);
                if (occasion == null)
                {
                    return Records.Missing("occasions", id);
                }
                var copy = WithAnswer(store, user, occasion);
                copy["items"] = new JsonArray(Items(store, id).Select(i => i.DeepClone()).ToArray());
                return Replies.Item(copy);
            }
        }

        /// <summary>The occasion's items no one else has claimed.</summary>
        private static IResult Available(Store store, HttpContext context, Guid id)
        {
            var user = Records.Caller(context);
            lock (store.Sync)
            {
                var free = Items(store, id).Where(i => i["claimed_by_account_id"] == null || Records.Refers(i, "claimed_by_account_id", user.account_id)).ToList();
                return Records.Page(context, free);
            }
        }

        /// <summary>The people attending (not those who declined), by name.</summary>
        private static IResult Attendees(Store store, HttpContext context, Guid id, string keyword)
        {
            lock (store.Sync)
            {
                var attending = store.Resource("occasionresponses").Values.Where(r => Records.Refers(r, "occasion_id", id) && (int?)r["response"] != 2)
                    .Select(r => r["account_id"]?.ToString()).ToHashSet(StringComparer.OrdinalIgnoreCase);
                var found = store.Users.Where(u => attending.Contains(u.account_id.ToString())).Select(Records.Person)
                    .Where(p => Records.Mentions(p, keyword))
                    .ToList();
                return Records.Page(context, found);
            }
        }

        /// <summary>
        /// The caller's answer replaces their earlier one (its sequence goes up); the items it
        /// claims become theirs, unless someone else holds one; the occasion's counts follow.
        /// </summary>
        private static IResult Respond(Store store, User user, JsonObject response)
        {
            lock (store.Sync)
            {
                var occasion = Records.Named(store, response, "occasion_id", "occasions", out var failure);
                if (occasion == null)
                {
                    return failure;
                }
                var occasion_id = Guid.Parse(occasion["occasion_id"].ToString());
                var claims = (response["claimed_items"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(c => c["occasion_item_id"]?.ToString()).ToList();
                var items = Items(store, occasion_id);
                if (items.Any(i => claims.Contains(i["occasion_item_id"]?.ToString()) && i["claimed_by_account_id"] != null && !Records.Refers(i, "claimed_by_account_id", user.account_id)))
                {
                    return Replies.Fail("Someone else has claimed that item.");
                }
                var earlier = Answer(store, user, occasion_id);
                response["occasion_response_id"] = earlier?["occasion_response_id"]?.DeepClone() ?? response["occasion_response_id"]?.DeepClone();
                response["account_id"] = user.account_id.ToString();
                response["account_name"] = user.display_name;
                response["faction_id"] = occasion["faction_id"]?.DeepClone();
                response["response_utc"] = Records.Now();
                response["change_sequence"] = ((int?)earlier?["change_sequence"] ?? 0) + 1;
                string id = store.Put("occasionresponses", response);
                foreach (var item in items)
                {
                    bool claimed = claims.Contains(item["occasion_item_id"]?.ToString());
                    if (claimed && item["claimed_by_account_id"] == null)
                    {
                        item["claimed_by_account_id"] = user.account_id.ToString();
                        item["claimed_by"] = user.display_name;
                        item["claimed_utc"] = Records.Now();
                        item["claim_occasion_response_id"] = id;
                    }
                    else if (!claimed && Records.Refers(item, "claimed_by_account_id", user.account_id))
                    {
                        item.Remove("claimed_by_account_id");
                        item.Remove("claimed_by");
                        item.Remove("claimed_utc");
                        item.Remove("claim_occasion_response_id");
                    }
                }
                var answers = store.Resource("occasionresponses").Values.Where(r => Records.Refers(r, "occasion_id", occasion_id)).ToList();
                occasion["attending"] = answers.Count(r => (int?)r["response"] == 0);
                occasion["tentative"] = answers.Count(r => (int?)r["response"] == 1);
                occasion["declined"] = answers.Count(r => (int?)r["response"] == 2);
                return Replies.Item(store.Resource("occasionresponses")[id]);
            }
        }

        /// <summary>The answer (or assignment response) was put in a calendar.</summary>
        internal static IResult Mark(Store store, string resource, Guid id, string calendar_id)
        {
            lock (store.Sync)
            {
                var record = Records.Find(store, resource, id);
                if (record == null)
                {
                    return Records.Missing(resource, id);
                }
                record["downloaded"] = true;
                record["calendar_id"] = calendar_id;
                return Replies.Done();
            }
        }
    }
}
