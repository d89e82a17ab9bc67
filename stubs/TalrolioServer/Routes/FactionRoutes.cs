// Stand-in for the Talrolio server's faction routes: codes, handles, members, search, counts, map data and in-app purchases.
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
    /// A faction's members are the accounts whose factions hold it; each has a "members" record
    /// (its handle there). The counts of new items compare stamp_utc with the times the app says
    /// it has seen.
    /// </summary>
    public static class FactionRoutes
    {
        /// <summary>What the search looks through: the reply's list name, the resource, the input's skip field.</summary>
        private static readonly (string list, string resource, string skip, string field)[] Searched =
        {
            ("bulletins", "bulletins", "skip_bulletin", "bulletin"),
            ("feeditems", "feeditems", "skip_feed", "feeditem"),
            ("messages", "messages", "skip_message", "message"),
            ("occasions", "occasions", "skip_occasion", "occasion"),
            ("projects", "projects", "skip_project", "project"),
            ("assignments", "assignments", "skip_assignment", "assignment"),
            ("comments", "comments", "skip_comment", "comment"),
            ("remarks", "remarks", "skip_remark", "remark"),
            ("programremarks", "programremarks", "skip_programremark", "programremark"),
            ("entries", "entrys", "skip_entry", "entry"),
        };

        public static void Map(WebApplication app, Store store)
        {
            // Asked before sign-up too: a code to join with, a handle to take.
            app.MapGet("/api/factions/by_code", (string code) => ByCode(store, code)).WithMetadata(new PublicRoute());
            app.MapGet("/api/factions/{id:guid}/handle_available", (HttpContext context, Guid id, string term) => HandleAvailable(store, Records.Caller(context), id, term)).WithMetadata(new PublicRoute());
            app.MapPost("/api/factions/redeem_code", async Task<IResult> (HttpContext context) => Redeem(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapGet("/api/factions/{id:guid}/factionaccount", (HttpContext context, Guid id) => FactionAccount(store, Records.Caller(context), id));
            app.MapGet("/api/factions/{id:guid}/find_accounts", (HttpContext context, Guid id) => FindAccounts(store, context, id));
            app.MapGet("/api/seats/{id:guid}/member", (HttpContext context, Guid id) => TermSeats(store, context, id));
            app.MapGet("/api/factions/{id:guid}/map_data", (Guid id, string provider) => MapData(store, id, provider));
            app.MapPost("/api/factions/search_content/{id:guid}", async (HttpContext context, Guid id) => Search(store, id, await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/factions/{id:guid}/notifications", async (HttpContext context, Guid id) => Notifications(store, Records.Caller(context), id, await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/factions/{id:guid}/iap/should_purchase", async (HttpContext context, Guid id) => ShouldPurchase(store, id, await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/factions/{id:guid}/iap/apply", () => Replies.Fail("The purchase could not be verified with the store."));
            app.MapGet("/api/plans/for_iap/{id:guid}", (Guid id) => ForIap(store, id));
        }

        private static IResult ByCode(Store store, string code)
        {
            lock (store.Sync)
            {
                var faction = FindByCode(store, code);
                return faction == null ? Replies.Fail($"No faction has the code {code}.") : Replies.Item(faction);
            }
        }

        /// <summary>The faction with the code; a faction's id serves as its code too (a group picked from a search).</summary>
        private static JsonObject FindByCode(Store store, string code)
        {
            Guid id;
            return string.IsNullOrWhiteSpace(code) ? null : store.Resource("factions").Values.FirstOrDefault(f => string.Equals(f["code"]?.ToString(), code.Trim(), StringComparison.OrdinalIgnoreCase))
                ?? (Guid.TryParse(code, out id) ? Records.Find(store, "factions", id) : null);
        }

        /// <summary>A handle is free when it is not empty and no other member of the faction (than the caller, if signed in) has it.</summary>
        internal static bool HandleFree(Store store, Guid faction_id, string handle, User caller)
        {
            return !string.IsNullOrWhiteSpace(handle) && !store.Resource("members").Values.Any(m =>
                Records.Refers(m, "faction_id", faction_id) && (caller == null || !Records.Refers(m, "account_id", caller.account_id))
                && string.Equals(m["handle"]?.ToString(), handle.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The caller's "members" record in the faction, made when missing.</summary>
        internal static JsonObject Membership(Store store, Guid faction_id, User user)
        {
            return Records.OfFaction(store, "members", faction_id, "account_id", user.account_id, new JsonObject { ["display_name"] = user.display_name });
        }

        private static IResult HandleAvailable(Store store, User caller, Guid faction_id, string term)
        {
            lock (store.Sync)
            {
                return HandleFree(store, faction_id, term, caller) ? Replies.Done() : Replies.Fail($"The handle {term} is not available.");
            }
        }

        /// <summary>A faction's code makes the caller a member there (with the handle, when one is given).</summary>
        private static IResult Redeem(Store store, User user, JsonObject input)
        {
            lock (store.Sync)
            {
                var faction = FindByCode(store, input?["code"]?.ToString());
                if (faction == null)
                {
                    return Replies.Fail($"No faction has the code {input?["code"]}.");
                }
                var id = Guid.Parse(faction["faction_id"].ToString());
                string handle = input["handle"]?.ToString();
                if (!string.IsNullOrWhiteSpace(handle) && !HandleFree(store, id, handle, user))
                {
                    return Replies.Fail($"The handle {handle} is not available.");
                }
                if (!user.factions.Contains(id))
                {
                    user.factions.Add(id);
                }
                var member = Membership(store, id, user);
                if (!string.IsNullOrWhiteSpace(handle))
                {
                    member["handle"] = handle;
                }
                return Replies.Item(AuthRoutes.AccountInfo(store, user));
            }
        }

        /// <summary>The caller's own record in the faction, with the token of its calendar feed.</summary>
        private static IResult FactionAccount(Store store, User user, Guid id)
        {
            lock (store.Sync)
            {
                if (!user.factions.Contains(id))
                {
                    return Replies.Fail("The account is not a member of that faction.");
                }
                return Replies.Item(Records.OfFaction(store, "factionaccounts", id, "account_id", user.account_id, new JsonObject
                {
                    ["faction_account_id"] = Guid.NewGuid().ToString(),
                    ["occasion_token"] = Guid.NewGuid().ToString("N"),
                }));
            }
        }

        /// <summary>
        /// The faction's members whose names or handle hold the keyword; with an occasion, those who
        /// answered it; with a term, those whose member record lists it.
        /// </summary>
        private static IResult FindAccounts(Store store, HttpContext context, Guid id)
        {
            var query = context.Request.Query;
            string keyword = query["keyword"];
            Guid occasion, term;
            bool byOccasion = Guid.TryParse(query["occasion_id"], out occasion);
            bool byTerm = Guid.TryParse(query["term_id"], out term);
            lock (store.Sync)
            {
                var found = new List<JsonObject>();
                foreach (var user in store.Users.Where(u => u.factions.Contains(id)))
                {
                    var member = store.Resource("members").Values.FirstOrDefault(m => Records.Refers(m, "faction_id", id) && Records.Refers(m, "account_id", user.account_id));
                    var person = Records.Person(user);
                    person["handle"] = member?["handle"]?.DeepClone();
                    person["member_id"] = member?["member_id"]?.DeepClone();
                    if (byOccasion && !store.Resource("occasionresponses").Values.Any(r => Records.Refers(r, "occasion_id", occasion) && Records.Refers(r, "account_id", user.account_id)))
                    {
                        continue;
                    }
                    if (byTerm && !(member?["term_list"] as JsonArray ?? new JsonArray()).Any(t => string.Equals(t?.ToString(), term.ToString(), StringComparison.OrdinalIgnoreCase)))
                    {
                        continue;
                    }
                    if (!Records.Mentions(person, keyword))
                    {
                        continue;
                    }
                    found.Add(person);
                }
                return Records.Page(context, found.OrderBy(p => p["display_name"]?.ToString()).ToList());
            }
        }

        /// <summary>The term's seats (not removed) in the faction, each with its principal's names; the keyword looks through them.</summary>
        private static IResult TermSeats(Store store, HttpContext context, Guid id)
        {
            Guid term;
            Guid.TryParse(context.Request.Query["term_id"], out term);
            lock (store.Sync)
            {
                var found = Records.Where(store, "seats", s => Records.Refers(s, "faction_id", id) && Records.Refers(s, "term_id", term) && (bool?)s["removed"] != true)
                    .Select(s =>
                    {
                        var seat = (JsonObject)s.DeepClone();
                        var principal = Records.Named(store, s, "principal_id", "principals", out _);
                        seat["principal_display_name"] = principal?["display_name"]?.DeepClone();
                        seat["principal_full_name"] = principal?["full_name"]?.DeepClone();
                        return seat;
                    })
                    .Where(s => Records.Mentions(s, context.Request.Query["keyword"])).OrderBy(s => s["principal_display_name"]?.ToString()).ToList();
                return Records.Page(context, found);
            }
        }

        /// <summary>The faction's stored map ("mapinfos" record, of the provider when one is asked for); without one, an empty map.</summary>
        private static IResult MapData(Store store, Guid id, string provider)
        {
            lock (store.Sync)
            {
                var maps = store.Resource("mapinfos").Values.Where(m => Records.Refers(m, "faction_id", id)).ToList();
                var map = maps.FirstOrDefault(m => string.IsNullOrEmpty(provider) || string.Equals(m["provider"]?.ToString(), provider, StringComparison.OrdinalIgnoreCase)) ?? maps.FirstOrDefault();
                return Replies.Item(map ?? new JsonObject { ["points"] = new JsonArray() });
            }
        }

        /// <summary>Each kind of content of the faction whose text holds the keyword (or, for "by:HANDLE", that member wrote), one page of each from its own skip.</summary>
        private static IResult Search(Store store, Guid id, JsonObject input)
        {
            string keyword = input?["keyword"]?.ToString()?.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                return Replies.Fail("A keyword is needed.");
            }
            int take = (int?)input["take"] ?? 10;
            var reply = new JsonObject { ["input"] = input.DeepClone() };
            lock (store.Sync)
            {
                Func<JsonObject, bool> matches = r => Records.Mentions(r, keyword);
                if (keyword.StartsWith("by:", StringComparison.OrdinalIgnoreCase))
                {
                    // What a profile's Find Content asks for: the content of the member with that handle.
                    var author = store.Resource("members").Values.FirstOrDefault(m => Records.Refers(m, "faction_id", id) && string.Equals(m["handle"]?.ToString(), keyword.Substring(3), StringComparison.OrdinalIgnoreCase));
                    matches = r => author != null && string.Equals(r["account_id"]?.ToString(), author["account_id"]?.ToString(), StringComparison.OrdinalIgnoreCase);
                }
                foreach (var (list, resource, skip, field) in Searched)
                {
                    var hits = store.Resource(resource).Values
                        .Where(r => Records.Refers(r, "faction_id", id) && matches(r))
                        .Select(r => new JsonObject { ["ui_token"] = field, [field] = r.DeepClone() })
                        .ToList();
                    int from = (int?)input[skip] ?? 0;
                    reply[list] = Replies.PageBody(hits, from, take);
                }
            }
            return Replies.Item(reply);
        }

        /// <summary>
        /// What is new since the times the app sends: bulletins, feed items, programs and forms of the
        /// faction stamped later, and the caller's unread conversations.
        /// </summary>
        private static IResult Notifications(Store store, User user, Guid id, JsonObject input)
        {
            lock (store.Sync)
            {
                int Newer(string resource, string since)
                {
                    var seen = Records.Time(input?[since]?.ToString());
                    return store.Resource(resource).Values.Count(r => Records.Refers(r, "faction_id", id)
                        && (seen == null || Records.Time(r["stamp_utc"]?.ToString()) > seen));
                }
                var info = new JsonObject
                {
                    ["browse_new"] = Newer("feeditems", "browse_utc"),
                    ["bulletins_new"] = Newer("bulletins", "bulletins_utc"),
                    ["programs_new"] = Newer("programs", "programs_utc"),
                    ["forms_new"] = Newer("forms", "forms_utc"),
                    ["conversations_unread"] = store.Resource("conversations").Values.Count(c => Records.Refers(c, "faction_id", id) && ConversationRoutes.Includes(c, user) && (int?)c["unread"] > 0),
                };
                info["global_badge"] = info.Sum(f => (int)f.Value);
                return Replies.Item(info);
            }
        }

        /// <summary>The faction's visible plans that the app sells in the store (those with an iap_identifier).</summary>
        private static IResult ForIap(Store store, Guid id)
        {
            lock (store.Sync)
            {
                return Replies.Page(Records.Where(store, "plans", p => Records.Refers(p, "faction_id", id) && (bool?)p["visible"] != false && !string.IsNullOrEmpty(p["iap_identifier"]?.ToString())), 0, int.MaxValue);
            }
        }

        /// <summary>A purchase may start when a plan of the faction is sold as that store product.</summary>
        private static IResult ShouldPurchase(Store store, Guid id, JsonObject input)
        {
            string product = input?["product_id"]?.ToString();
            lock (store.Sync)
            {
                bool known = store.Resource("plans").Values.Any(p => Records.Refers(p, "faction_id", id) && p["iap_identifier"]?.ToString() == product);
                return known ? Replies.Done() : Replies.Fail($"No plan of this faction is sold as {product}.");
            }
        }
    }
}
