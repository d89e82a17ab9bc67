// Stand-in for the Talrolio server's request signing check: api_key names the account, api_signature proves its secret.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// Marks a route that answers without a signed account (login, register, file transfer).
    /// </summary>
    public sealed class PublicRoute
    {
    }

    public static class Signature
    {
        public const string SignedUser = "talrolio.user";

        /// <summary>
        /// SHA-256 of key, secret and a UTC minute (yyyyMMddHHmm), as lowercase hex: what the SDK
        /// sends as api_signature.
        /// </summary>
        public static string For(string key, string secret, DateTime utc)
        {
            string stamp = utc.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(key + secret + stamp))).ToLowerInvariant();
        }

        /// <summary>
        /// The signature is good for the minute before and after the server's own, to allow for a
        /// clock apart or a minute turning over in flight.
        /// </summary>
        public static bool IsValid(string key, string secret, string signature, DateTime nowUtc)
        {
            for (int minute = -1; minute <= 1; minute++)
            {
                if (string.Equals(For(key, secret, nowUtc.AddMinutes(minute)), signature, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The account whose key this is, when the signature was made with its secret; else null.</summary>
        public static User UserFor(Store store, string key, string signature)
        {
            lock (store.Sync)
            {
                var user = store.FindUserByKey(key);
                return user == null || user.api_secret == null || string.IsNullOrEmpty(signature)
                    || !IsValid(user.api_key, user.api_secret, signature, DateTime.UtcNow) ? null : user;
            }
        }

        /// <summary>
        /// Every /api route needs a signed account unless it carries PublicRoute; the account is
        /// left in HttpContext.Items for the handlers (on a public route too, when the call is signed).
        /// </summary>
        public static async Task Check(HttpContext context, Func<Task> next, Store store)
        {
            var endpoint = context.GetEndpoint();
            var user = UserFor(store, context.Request.Headers["api_key"], context.Request.Headers["api_signature"]);
            if (endpoint == null || endpoint.Metadata.GetMetadata<PublicRoute>() != null)
            {
                context.Items[SignedUser] = user;
                await next();
                return;
            }
            if (user == null)
            {
                await Replies.Fail("A signed account is needed.", StatusCodes.Status401Unauthorized).ExecuteAsync(context);
                return;
            }
            context.Items[SignedUser] = user;
            await next();
        }
    }
}
