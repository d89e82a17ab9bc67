// Stand-in for the Talrolio server's posting routes: a text, photo or video post and the feed item that shows it.
using System;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// A post of a faction the caller belongs to is stored with a feed item carrying it (intent
    /// Post); a photo or video post needs its file uploaded first and keeps it as its asset.
    /// </summary>
    public static class FeedRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/posts/{kind}", async (HttpContext context, string kind) => Post(store, Records.Caller(context), kind, await ResourceRoutes.ReadBody(context)));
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
                // What the app writes (payload, markdown) is what the post shows (body).
                if (string.IsNullOrEmpty(post["body"]?.ToString()))
                {
                    post["body"] = post["payload"]?.DeepClone();
                }
                post["account_id"] = user.account_id.ToString();
                post["account_name"] = user.display_name;
                post["stamp_utc"] ??= Records.Now();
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
                }
                store.Put("feeditems", new JsonObject
                {
                    ["feed_item_id"] = Guid.NewGuid().ToString(),
                    ["faction_id"] = faction.ToString(),
                    ["stamp_utc"] = post["stamp_utc"].DeepClone(),
                    ["intent"] = 1,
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
