// Stand-in for the Talrolio server's own-account routes: profile, push token, push settings and a test push.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// The caller's profile (names, e-mail, and a handle per faction kept as "members" records),
    /// the device token pushes go to ("pushtokens"), the push settings ("pushsettings") and a test
    /// push, kept as a "pushes" record for the device.
    /// </summary>
    public static class AccountRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/accounts/profile", async Task<IResult> (HttpContext context) => Profile(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/accounts/self/push_register", async Task<IResult> (HttpContext context) => PerAccount(store, "pushtokens", Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/accounts/self/push_settings", async Task<IResult> (HttpContext context) => PerAccount(store, "pushsettings", Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapGet("/api/accounts/self/push_settings", (HttpContext context) => PushSettings(store, Records.Caller(context)));
            app.MapPost("/api/accounts/self_push", async Task<IResult> (HttpContext context) => SelfPush(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
        }

        private static IResult Profile(Store store, User user, JsonObject input)
        {
            if (input == null)
            {
                return Replies.Fail("A profile is needed.");
            }
            lock (store.Sync)
            {
                string email = input["email"]?.ToString();
                if (!string.IsNullOrWhiteSpace(email) && store.Users.Any(u => u != user && string.Equals(u.email, email, StringComparison.OrdinalIgnoreCase)))
                {
                    return Replies.Fail("That e-mail already has an account.");
                }
                user.email = string.IsNullOrWhiteSpace(email) ? user.email : email;
                user.first_name = input["first_name"]?.ToString() ?? user.first_name;
                user.last_name = input["last_name"]?.ToString() ?? user.last_name;
                user.display_name = input["display_name"]?.ToString() ?? user.display_name;
                foreach (var member in (input["members"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    Guid faction;
                    if (!Guid.TryParse(member["faction_id"]?.ToString(), out faction) || !user.factions.Contains(faction))
                    {
                        continue;
                    }
                    string handle = member["handle"]?.ToString();
                    if (!FactionRoutes.HandleFree(store, faction, handle, user))
                    {
                        return Replies.Fail($"The handle {handle} is taken.");
                    }
                    var record = FactionRoutes.Membership(store, faction, user);
                    record["handle"] = handle;
                }
                return Replies.Item(AuthRoutes.AccountInfo(store, user));
            }
        }

        /// <summary>One record per account, replaced by each call: the device token, the push settings.</summary>
        private static IResult PerAccount(Store store, string resource, User user, JsonObject input)
        {
            if (input == null)
            {
                return Replies.Fail("A body is needed.");
            }
            lock (store.Sync)
            {
                input["account_id"] = user.account_id.ToString();
                store.Resource(resource)[user.account_id.ToString()] = input;
                return Replies.Item(input);
            }
        }

        private static IResult PushSettings(Store store, User user)
        {
            lock (store.Sync)
            {
                return Replies.Item(Records.Find(store, "pushsettings", user.account_id) ?? new JsonObject());
            }
        }

        /// <summary>A test push goes to the device the account registered; without one there is nowhere to send it.</summary>
        private static IResult SelfPush(Store store, User user, JsonObject input)
        {
            lock (store.Sync)
            {
                var device = Records.Find(store, "pushtokens", user.account_id);
                if (device == null)
                {
                    return Replies.Fail("No device is registered for pushes.");
                }
                store.Put("pushes", new JsonObject
                {
                    ["account_id"] = user.account_id.ToString(),
                    ["token"] = device["token"]?.DeepClone(),
                    ["faction_id"] = input?["faction_id"]?.DeepClone(),
                    ["message"] = "Test push " + input?["stamp"],
                    ["stamp_utc"] = Records.Now(),
                });
                return Replies.Done();
            }
        }
    }
}
