// Stand-in for the Talrolio server's sign-in routes: login, register, logout and the signed-in account (accounts/self).
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    public static class AuthRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/auth/login", (JsonObject input) => Login(store, input)).WithMetadata(new PublicRoute());
            app.MapPost("/api/auth/register", (JsonObject input) => Register(store, input)).WithMetadata(new PublicRoute());
            app.MapPost("/api/auth/logout", (HttpContext context) => Logout(store, context));
            app.MapGet("/api/accounts/self", (HttpContext context) => Self(store, context));
        }

        private static IResult Login(Store store, JsonObject input)
        {
            string email = input?["user"]?.ToString();
            string password = input?["password"]?.ToString();
            lock (store.Sync)
            {
                var user = store.Users.FirstOrDefault(u => string.Equals(u.email, email, StringComparison.OrdinalIgnoreCase));
                if (user == null || string.IsNullOrEmpty(password) || user.password != password)
                {
                    return Replies.Fail("The e-mail or password is wrong.");
                }
                GiveKeys(user);
                return Replies.Item(AccountInfo(store, user));
            }
        }

        /// <summary>
        /// A new e-mail becomes an account, signed in at once; a faction_id or a faction's code
        /// makes it a member there, with the handle given.
        /// </summary>
        private static IResult Register(Store store, JsonObject input)
        {
            string email = input?["email"]?.ToString();
            string password = input?["password"]?.ToString();
            if (string.IsNullOrWhiteSpace(email) || string.IsNullOrEmpty(password))
            {
                return Replies.Fail("An e-mail and a password are needed.");
            }
            lock (store.Sync)
            {
                if (store.Users.Any(u => string.Equals(u.email, email, StringComparison.OrdinalIgnoreCase)))
                {
                    return Replies.Fail("That e-mail already has an account.");
                }
                var user = new User
                {
                    account_id = Guid.NewGuid(),
                    email = email,
                    password = password,
                    first_name = input["first_name"]?.ToString(),
                    last_name = input["last_name"]?.ToString(),
                    display_name = input["name"]?.ToString() ?? $"{input["first_name"]} {input["last_name"]}".Trim(),
                    timezone = input["timezone"]?.ToString(),
                };
                string code = input["code"]?.ToString();
                string factionId = input["faction_id"]?.ToString();
                foreach (var faction in store.Resource("factions"))
                {
                    if (faction.Key == factionId || (!string.IsNullOrEmpty(code) && string.Equals(faction.Value["code"]?.ToString(), code, StringComparison.OrdinalIgnoreCase)))
                    {
                        user.factions.Add(Guid.Parse(faction.Key));
                        FactionRoutes.Membership(store, Guid.Parse(faction.Key), user)["handle"] = input["handle"]?.DeepClone();
                    }
                }
                GiveKeys(user);
                store.Users.Add(user);
                return Replies.Item(AccountInfo(store, user));
            }
        }

        /// <summary>
        /// The secret is dropped, so the signatures made with it stop working until the next login.
        /// </summary>
        private static IResult Logout(Store store, HttpContext context)
        {
            var user = Records.Caller(context);
            lock (store.Sync)
            {
                user.api_secret = null;
            }
            return Replies.Done();
        }

        private static IResult Self(Store store, HttpContext context)
        {
            var user = Records.Caller(context);
            lock (store.Sync)
            {
                return Replies.Item(AccountInfo(store, user));
            }
        }

        private static void GiveKeys(User user)
        {
            user.api_key ??= Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
            user.api_secret ??= Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant();
        }

        /// <summary>
        /// The account as the app keeps it: who it is, the keys that sign its calls, and the factions
        /// it is a member of (the stored faction records, with its member_id, handle, principal and earnings there),
        /// and of those, the ones it manages.
        /// </summary>
        internal static JsonObject AccountInfo(Store store, User user)
        {
            var factions = store.Resource("factions");
            var member = new JsonArray();
            foreach (var id in user.factions)
            {
                JsonObject faction;
                if (factions.TryGetValue(id.ToString(), out faction))
                {
                    var copy = faction.DeepClone().AsObject();
                    var membership = FactionRoutes.Membership(store, id, user);
                    foreach (var field in new[] { "member_id", "handle", "principal_id", "principal_earnings_available" })
                    {
                        if (membership[field] != null) copy[field] = membership[field].DeepClone();
                    }
                    member.Add(copy);
                }
            }
            return new JsonObject
            {
                ["account_id"] = user.account_id.ToString(),
                ["email"] = user.email,
                ["first_name"] = user.first_name,
                ["last_name"] = user.last_name,
                ["display_name"] = user.display_name,
                ["timezone"] = user.timezone,
                ["api_key"] = user.api_key,
                ["api_secret"] = user.api_secret,
                ["factions_member"] = member,
                ["factions_manager"] = new JsonArray(member.Where(f => user.manages.Contains(Guid.Parse(f["faction_id"].ToString()))).Select(f => f.DeepClone()).ToArray()),
            };
        }
    }
}
