// Stand-in for the Talrolio server's forum routes: starting threads, replying, recent threads and a thread's entries in rank order.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// A thread lives in a topic (one that is locked takes no new threads) and starts with its
    /// first post (latest_entry); its entries are ranked 1, 2, 3... in the order they were added,
    /// and one that replies to another (replyto_entry_id) is listed in that one's replies.
    /// </summary>
    public static class ForumRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/threads/start", async Task<IResult> (HttpContext context) => Start(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/entrys/add", async Task<IResult> (HttpContext context) => Reply(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapGet("/api/threads/recent/{faction_id:guid}", (HttpContext context, Guid faction_id) => Recent(store, context, faction_id));
            app.MapGet("/api/entrys/paged_by_thread/{thread_id:guid}", (HttpContext context, Guid thread_id) =>
            {
                lock (store.Sync) return Records.Page(context, Entries(store, thread_id).Select(e => Seen("entrys", e, Records.Caller(context))).ToList());
            });
            app.MapGet("/api/entrys/visible_rank/{thread_id:guid}/{rank:long}", (Guid thread_id, long rank) =>
                Replies.Item(JsonValue.Create(Entries(store, thread_id).Count(e => (long?)e["rank"] <= rank))));
        }

        /// <summary>
        /// A topic or thread as the account sees it, with its follow (favorite, subscribe) as its topic_response or
        /// thread_response; an entry with its like as its entry_response; any other record as it is.
        /// </summary>
        internal static JsonObject Seen(string resource, JsonObject record, User user)
        {
            string kind = resource switch { "topics" => "topic", "threads" => "thread", "entrys" => "entry", _ => null };
            if (kind == null || user == null)
            {
                return record;
            }
            string me = user.account_id.ToString();
            var follow = Records.SetBy(record, "follow", me) as JsonArray;
            var copy = record.DeepClone().AsObject();
            copy[kind + "_response"] = kind == "entry" ? new JsonObject { ["liked"] = Records.Flag(record, "like", me) }
                : new JsonObject { ["is_favorite"] = (bool?)follow?[0] == true, ["is_subscribed"] = (bool?)follow?[1] == true };
            return copy;
        }

        private static System.Collections.Generic.List<JsonObject> Entries(Store store, Guid thread_id)
        {
            lock (store.Sync)
            {
                return Records.Where(store, "entrys", e => Records.Refers(e, "thread_id", thread_id)).OrderBy(e => (long?)e["rank"] ?? 0).ToList();
            }
        }

        private static IResult Start(Store store, User user, JsonObject thread)
        {
            lock (store.Sync)
            {
                var topic = Records.Named(store, thread, "topic_id", "topics", out var failure);
                if (topic == null)
                {
                    return failure;
                }
                if ((bool?)topic["locked"] == true)
                {
                    return Replies.Fail("This topic takes no new threads.");
                }
                thread.Remove("files_add");
                thread["faction_id"] = topic["faction_id"]?.DeepClone();
                Records.Author(thread, user);
                thread["stamp_utc"] ??= Records.Now();
                thread["latest_stamp_utc"] = thread["stamp_utc"].DeepClone();
                thread["topic_name"] = topic["name"]?.DeepClone();
                thread["entry_count"] = 0;
                topic["thread_count"] = ((int?)topic["thread_count"] ?? 0) + 1;
                var first = thread["latest_entry"] as JsonObject;
                thread.Remove("latest_entry");
                var stored = store.Resource("threads")[store.Put("threads", thread)];
                if (first != null)
                {
                    // The thread's first post comes with it.
                    first["thread_id"] = stored["thread_id"].DeepClone();
                    Reply(store, user, new JsonObject { ["entry"] = first.DeepClone() });
                }
                return Replies.Item(stored);
            }
        }

        /// <summary>An entry takes the next rank of its thread and becomes the thread's latest.</summary>
        private static IResult Reply(Store store, User user, JsonObject input)
        {
            var entry = input?["entry"] as JsonObject;
            lock (store.Sync)
            {
                var thread = Records.Named(store, entry, "thread_id", "threads", out var failure);
                if (thread == null)
                {
                    return failure;
                }
                var thread_id = Guid.Parse(thread["thread_id"].ToString());
                if ((bool?)thread["locked"] == true)
                {
                    return Replies.Fail("This thread is locked.");
                }
                entry = (JsonObject)entry.DeepClone();
                entry["rank"] = Entries(store, thread_id).Select(e => (long?)e["rank"] ?? 0).DefaultIfEmpty(0).Max() + 1;
                entry["faction_id"] = thread["faction_id"]?.DeepClone();
                entry["topic_id"] = thread["topic_id"]?.DeepClone();
                Records.Author(entry, user);
                if ((Records.Time(entry["stamp_utc"]?.ToString()) ?? default) == default)
                {
                    // None, or the default date the app sends with a thread's first post: the time it is added.
                    entry["stamp_utc"] = Records.Now();
                }
                var stored = store.Resource("entrys")[store.Put("entrys", entry)];
                if (Records.Named(store, stored, "replyto_entry_id", "entrys", out _) is JsonObject original)
                {
                    // A reply to an entry names the entry it answers, which lists its replies.
                    JsonObject Reply(JsonObject of) => new JsonObject
                    {
                        ["entry_reply_id"] = Guid.NewGuid().ToString(),
                        ["entry_id_orig"] = original["entry_id"]?.DeepClone(),
                        ["entry_id_reply"] = stored["entry_id"]?.DeepClone(),
                        ["text"] = of["text"]?.DeepClone(),
                        ["account_name"] = of["account"]?["display_name"]?.DeepClone(),
                        ["rank"] = of["rank"]?.DeepClone(),
                        ["stamp_utc"] = stored["stamp_utc"].DeepClone(),
                    };
                    stored["replyto"] = Reply(original);
                    (original["replies"] ??= new JsonArray()).AsArray().Add(Reply(stored));
                }
                thread["entry_count"] = ((int?)thread["entry_count"] ?? 0) + 1;
                thread["reply_count"] = thread["entry_count"].DeepClone();
                thread["latest_stamp_utc"] = stored["stamp_utc"].DeepClone();
                thread["latest_entry"] = stored.DeepClone();
                return Replies.Item(stored);
            }
        }

        /// <summary>The faction's threads, latest first, in the included topics (all when none are named) less the excluded ones.</summary>
        private static IResult Recent(Store store, HttpContext context, Guid faction_id)
        {
            var including = ((string)context.Request.Query["including"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var excluding = ((string)context.Request.Query["excluding"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            Guid tag;
            bool byTag = Guid.TryParse(context.Request.Query["topic_tag_id"], out tag);
            lock (store.Sync)
            {
                var found = Records.Where(store, "threads", t => Records.Refers(t, "faction_id", faction_id)
                        && (including.Length == 0 || including.Contains(t["topic_id"]?.ToString(), StringComparer.OrdinalIgnoreCase))
                        && !excluding.Contains(t["topic_id"]?.ToString(), StringComparer.OrdinalIgnoreCase)
                        && (!byTag || (t["tag_list"] as JsonArray ?? new JsonArray()).Any(x => string.Equals(x?.ToString(), tag.ToString(), StringComparison.OrdinalIgnoreCase))))
                    .OrderByDescending(t => t["latest_stamp_utc"]?.ToString(), StringComparer.Ordinal).Select(t => Seen("threads", t, Records.Caller(context))).ToList();
                return Records.Page(context, found);
            }
        }
    }
}
