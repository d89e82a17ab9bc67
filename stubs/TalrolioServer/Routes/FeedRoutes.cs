// Stand-in for the Talrolio server's posting routes: a text, photo or video post and the feed item that shows it.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// A post of a faction the caller belongs to is stored, with its author's name and handle, with a
    /// feed item carrying it (intent Post); a photo or video post needs its file uploaded first and
    /// keeps it as its asset (its image or video). The feed lists them newest first, each with the
    /// post as it is now (an edit of its content shows there).
    /// </summary>
    public static class FeedRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/feeditems/for_account/{faction_id:guid}", (HttpContext context, Guid faction_id) => Feed(store, context, faction_id, false));
            app.MapGet("/api/feeditems/by_faction/{faction_id:guid}/favorites", (HttpContext context, Guid faction_id) => Feed(store, context, faction_id, true));
            app.MapPost("/api/posts/{kind}", async (HttpContext context, string kind) => Post(store, Records.Caller(context), kind, await ResourceRoutes.ReadBody(context)));
        }

        /// <summary>
        /// The faction's feed as the caller sees it, newest first: without the items the caller
        /// reported, text posts alone with text_only, only the ones the caller saved with saved,
        /// each with the caller's like and save and its counts of likes and comments.
        /// </summary>
        private static IResult Feed(Store store, HttpContext context, Guid faction_id, bool saved)
        {
            string me = Records.Caller(context).account_id.ToString();
            bool textOnly = string.Equals(context.Request.Query["text_only"], "true", StringComparison.OrdinalIgnoreCase);
            lock (store.Sync)
            {
                var found = Records.Where(store, "feeditems", f => Records.Refers(f, "faction_id", faction_id) && !Records.Flag(f, "spam", me) && (!saved || Records.Flag(f, "favorite", me)) && (!textOnly || ((int?)f["post"]?["type"] ?? 0) == 0))
                    .OrderByDescending(f => f["stamp_utc"]?.ToString(), StringComparer.Ordinal)
                    .Select(f =>
                    {
                        var copy = f.DeepClone().AsObject();
                        copy["post"] = Records.Named(store, f, "post_id", "posts", out _)?.DeepClone() ?? copy["post"]?.DeepClone();
                        copy["liked"] = Records.Flag(f, "like", me);
                        copy["saved"] = Records.Flag(f, "favorite", me);
                        copy["likes"] = (f["set_like_by"] as JsonObject)?.Count(l => (bool?)l.Value == true) ?? (int?)f["likes"] ?? 0;
                        copy["comments"] = store.Resource("comments").Values.Count(c => Records.Refers(c, "feed_item_id", Guid.Parse(f["feed_item_id"].ToString())));
                        return copy;
                    }).ToList();
                return Records.Page(context, found);
            }
        }

        private static IResult Post(Store store, User user, string kind, JsonObject post)
        {
            int type = Array.IndexOf(new[] { "text", "photo", "video" }, kind);
            if (type < 0)
            {
                return Replies.Fail("No such route.", StatusCodes.Status404NotFound);
            }
            Guid faction;
            if (post == null || !Guid.TryParse(post["faction_id"]?.ToString(), out faction) || !user.factions.Contains(faction))
            {
                return Replies.Fail("A post needs a faction the account is a member of.");
            }
            var file = post["uploaded_file"] as JsonObject;
            post.Remove("uploaded_file");
            lock (store.Sync)
            {
                post["type"] = type;
                post["account_id"] = user.account_id.ToString();
                post["account_name"] = user.display_name;
                post["account_handle"] = FactionRoutes.Membership(store, faction, user)["handle"]?.DeepClone();
                post["stamp_utc"] ??= Records.Now();
                Records.Rendered(post);
                string id = store.Put("posts", post);
                if (type > 0)
                {
                    var asset = Assets.Make(store, faction, file, kind, "post_id", Guid.Parse(id));
                    if (asset == null)
                    {
                        store.Resource("posts").Remove(id);
                        return Replies.Fail("The file was not uploaded.");
                    }
                    post["asset_id"] = asset["asset_id"]?.DeepClone();
                    post[kind == "video" ? "video" : "image"] = asset.DeepClone();
                }
                store.Put("feeditems", new JsonObject
                {
                    ["feed_item_id"] = Guid.NewGuid().ToString(),
                    ["faction_id"] = faction.ToString(),
                    ["stamp_utc"] = post["stamp_utc"].DeepClone(),
                    ["intent"] = 1,
                    ["scope"] = post["group_id"] == null ? 1 : 7,
                    ["post_id"] = id,
                    ["group_id"] = post["group_id"]?.DeepClone(),
                    ["account_id"] = user.account_id.ToString(),
                    ["account_id_owner"] = user.account_id.ToString(),
                    ["post"] = post.DeepClone(),
                });
                return Replies.Item(post);
            }
        }
    }
}
