// Stand-in for the Talrolio server's conversation routes: starting one, its messages (newest first), people and media.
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
    /// A conversation belongs to the accounts in its account_list; only they see it and write to
    /// it. A message stored here is a new "messages" record, which the hub signals as message.added.
    /// </summary>
    public static class ConversationRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/conversations/for_account/{faction_id:guid}", (HttpContext context, Guid faction_id) => Mine(store, context, faction_id));
            app.MapGet("/api/conversations/{id:guid}", (Guid id) => One(store, id));
            app.MapPost("/api/conversations/start", async Task<IResult> (HttpContext context) => Start(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/conversations/add", async Task<IResult> (HttpContext context) => Add(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/conversations/{id:guid}/add_account/{account_id:guid}", (HttpContext context, Guid id, Guid account_id) => AddAccount(store, Records.Caller(context), id, account_id));
            app.MapGet("/api/conversations/targets/{faction_id:guid}", (HttpContext context, Guid faction_id, string keyword) => Targets(store, context, faction_id, keyword));
            app.MapPost("/api/conversations/{faction_id:guid}/{message_id:guid}/{kind}", async (HttpContext context, Guid faction_id, Guid message_id, string kind) =>
                Media(store, faction_id, message_id, kind, await ResourceRoutes.ReadBody(context)));
            app.MapGet("/api/messages/by_faction_conversation/{faction_id:guid}/{id:guid}", (HttpContext context, Guid id) => Messages(store, context, id));
        }

        internal static bool Includes(JsonObject conversation, User user)
        {
            return Records.Refers(conversation, "creator_account_id", user.account_id)
                || (conversation["account_list"] as JsonArray ?? new JsonArray()).Any(a => string.Equals(a?.ToString(), user.account_id.ToString(), StringComparison.OrdinalIgnoreCase));
        }

        static DateTime Stamp(JsonObject record, string field = "stamp_utc")
        {
            return Records.Time(record[field]?.ToString()) ?? DateTime.MinValue;
        }

        /// <summary>The caller's conversations in the faction, the latest first; archived ones only when asked for.</summary>
        private static IResult Mine(Store store, HttpContext context, Guid faction_id)
        {
            var user = Records.Caller(context);
            bool archived = string.Equals(context.Request.Query["archived"], "true", StringComparison.OrdinalIgnoreCase);
            lock (store.Sync)
            {
                var found = Records.Where(store, "conversations", c => Records.Refers(c, "faction_id", faction_id) && Includes(c, user) && (archived || !Records.Flag(c, "archived", user.account_id.ToString())))
                    .OrderByDescending(c => Stamp(c, "latest_stamp_utc")).Select(c => Named(store, c)).ToList();
                return Records.Page(context, found);
            }
        }

        /// <summary>A new conversation of the caller's faction, with the caller among its people.</summary>
        private static IResult Start(Store store, User user, JsonObject conversation)
        {
            Guid faction;
            if (conversation == null || !Guid.TryParse(conversation["faction_id"]?.ToString(), out faction) || !user.factions.Contains(faction))
            {
                return Replies.Fail("A conversation needs a faction the account is a member of.");
            }
            lock (store.Sync)
            {
                var people = conversation["account_list"] as JsonArray ?? new JsonArray();
                if (!people.Any(a => a?.ToString() == user.account_id.ToString()))
                {
                    people.Add(user.account_id.ToString());
                }
                conversation["account_list"] = people.DeepClone();
                conversation["creator_account_id"] = user.account_id.ToString();
                conversation["latest_stamp_utc"] = Records.Now();
                conversation["is_new_conversation"] = false;
                return Replies.Item(store.Resource("conversations")[store.Put("conversations", Named(store, conversation))]);
            }
        }

        private static IResult One(Store store, Guid id)
        {
            lock (store.Sync)
            {
                var conversation = Records.Find(store, "conversations", id);
                return conversation == null ? Records.Missing("conversations", id) : Replies.Item(Named(store, conversation));
            }
        }

        /// <summary>The conversation with its people's names as account_names and, joined, as its ui_text (the header it shows).</summary>
        private static JsonObject Named(Store store, JsonObject conversation)
        {
            var names = new JsonArray();
            foreach (var id in (conversation["account_list"] as JsonArray ?? new JsonArray()).Select(a => a?.ToString()))
            {
                var user = store.Users.FirstOrDefault(u => u.account_id.ToString() == id);
                names.Add(new JsonObject { ["id"] = id, ["name"] = user?.display_name });
            }
            conversation["account_names"] = names;
            conversation["ui_text"] = string.Join(", ", names.Select(n => n["name"]?.ToString()));
            return conversation;
        }

        /// <summary>A message from one of the conversation's people; the conversation shows it as its latest.</summary>
        private static IResult Add(Store store, User user, JsonObject message)
        {
            lock (store.Sync)
            {
                var conversation = Records.Named(store, message, "conversation_id", "conversations", out var failure);
                if (conversation == null)
                {
                    return failure;
                }
                if (!Includes(conversation, user))
                {
                    return Replies.Fail("The account is not in this conversation.");
                }
                message["account_id"] = user.account_id.ToString();
                message["account_name"] = user.display_name;
                message["faction_id"] = conversation["faction_id"]?.DeepClone();
                message["stamp_utc"] ??= Records.Now();
                var stored = store.Resource("messages")[store.Put("messages", message)];
                conversation["latest_stamp_utc"] = stored["stamp_utc"]?.DeepClone();
                conversation["latest_message"] = stored.DeepClone();
                return Replies.Item(stored);
            }
        }

        private static IResult AddAccount(Store store, User user, Guid id, Guid account_id)
        {
            lock (store.Sync)
            {
                var conversation = Records.Find(store, "conversations", id);
                if (conversation == null)
                {
                    return Records.Missing("conversations", id);
                }
                Guid faction;
                Guid.TryParse(conversation["faction_id"]?.ToString(), out faction);
                var added = store.Users.FirstOrDefault(u => u.account_id == account_id);
                if (!Includes(conversation, user) || added == null || !added.factions.Contains(faction))
                {
                    return Replies.Fail("Only the conversation's people can add a member of its faction.");
                }
                var people = conversation["account_list"] as JsonArray ?? new JsonArray();
                if (!Includes(conversation, added))
                {
                    people.Add(account_id.ToString());
                }
                conversation["account_list"] = people;
                return Replies.Item(Named(store, conversation));
            }
        }

        /// <summary>The faction's other members the caller may write to, by name.</summary>
        private static IResult Targets(Store store, HttpContext context, Guid faction_id, string keyword)
        {
            var user = Records.Caller(context);
            lock (store.Sync)
            {
                var found = store.Users.Where(u => u != user && u.factions.Contains(faction_id)).Select(Records.Person)
                    .Where(p => Records.Mentions(p, keyword))
                    .ToList();
                return Replies.Page(found, 0, Records.Number(context, "take", 10));
            }
        }

        /// <summary>An uploaded photo or video becomes an asset of the message.</summary>
        private static IResult Media(Store store, Guid faction_id, Guid message_id, string kind, JsonObject file)
        {
            if (kind != "photo" && kind != "video")
            {
                return Replies.Fail("No such route.", StatusCodes.Status404NotFound);
            }
            lock (store.Sync)
            {
                if (Records.Find(store, "messages", message_id) == null)
                {
                    return Records.Missing("messages", message_id);
                }
                return Assets.Add(store, faction_id, file, kind, "message_id", message_id);
            }
        }

        /// <summary>
        /// A conversation's messages, newest first, from before the paging began (before_stamp_utc)
        /// or since a time (equal_or_after_stamp_utc).
        /// </summary>
        private static IResult Messages(Store store, HttpContext context, Guid id)
        {
            var before = Records.Time(context.Request.Query["before_stamp_utc"]);
            var after = Records.Time(context.Request.Query["equal_or_after_stamp_utc"]);
            lock (store.Sync)
            {
                var found = Records.Where(store, "messages", m => Records.Refers(m, "conversation_id", id)
                        && (before == null || Stamp(m) < before.Value.AddSeconds(1)) && (after == null || Stamp(m) >= after))
                    .OrderByDescending(m => Stamp(m)).ToList();
                return Records.Page(context, found);
            }
        }
    }
}
