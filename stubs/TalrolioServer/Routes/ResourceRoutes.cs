// Stand-in for the Talrolio server's resource routes: create, read, find, update and delete any resource, served by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// /api/{resource}...: GET lists (skip, take, keyword, order_by, descending, and any other query
    /// value as a field filter), GET {id}, GET by_X/for_X/{ids} lists filtered by parents, POST
    /// creates, PUT {id} updates, DELETE {id} deletes. Routes of other shapes answer 404.
    /// </summary>
    public static class ResourceRoutes
    {
        /// <summary>Two numbers compare as numbers (10 after 9); text and dates as ordinal text.</summary>
        private static readonly Comparer<string> NumbersAsNumbers = Comparer<string>.Create((a, b) =>
            double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out var x) && double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out var y)
                ? x.CompareTo(y) : string.CompareOrdinal(a, b));

        private static readonly HashSet<string> PagingKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "skip", "take", "keyword", "order_by", "descending" };

        public static void Map(WebApplication app, Store store)
        {
            app.MapMethods("/api/{resource}/{**rest}", new[] { "GET", "POST", "PUT", "DELETE" },
                (HttpContext context, string resource, string rest) => Handle(context, store, resource, rest));
        }

        internal static async Task<IResult> Handle(HttpContext context, Store store, string resource, string rest)
        {
            var segments = (rest ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
            string method = context.Request.Method;
            if (method != "GET" && Bought(resource) is IResult refused)
            {
                return refused;
            }
            JsonObject body = null;
            if (method == "POST" || method == "PUT")
            {
                body = await ReadBody(context);
            }
            lock (store.Sync)
            {
                var records = store.Resource(resource);
                Guid id;
                if (method == "GET" && segments.Length == 0)
                {
                    return List(context, records.Values.Select(r => ForumRoutes.Seen(resource, r, Records.Caller(context))), null, null);
                }
                if (method == "GET" && segments.Length == 1 && Guid.TryParse(segments[0], out id))
                {
                    JsonObject record;
                    return records.TryGetValue(id.ToString(), out record) ? Replies.Item(record) : Records.Missing(resource, id);
                }
                if (method == "GET" && (segments[0].StartsWith("by_") || segments[0].StartsWith("for_")))
                {
                    var words = segments[0].Substring(segments[0].IndexOf('_') + 1).Split('_').ToList();
                    var ids = segments.Skip(1).TakeWhile(s => Guid.TryParse(s, out id)).ToList();
                    // "account" names the signed-in caller when the path has fewer ids than words:
                    // by_faction_account/{faction_id} is the faction's records.
                    if (ids.Count < words.Count)
                    {
                        words.Remove("account");
                    }
                    if (ids.Count == 0 || ids.Count != words.Count)
                    {
                        return Replies.Fail("No such route.", StatusCodes.Status404NotFound);
                    }
                    return List(context, records.Values.Select(r => ForumRoutes.Seen(resource, r, Records.Caller(context))), words, ids);
                }
                if (method == "POST" && segments.Length == 0)
                {
                    if (body == null)
                    {
                        return Replies.Fail("A record is needed.", StatusCodes.Status400BadRequest);
                    }
                    // A record whose model names its account (a comment, a remark) is the caller's.
                    if (body.ContainsKey("account"))
                    {
                        Records.Author(body, Records.Caller(context));
                        // It is in the faction of the record it is made under (a remark, its bulletin's).
                        var parentFaction = body.Select(p => p.Key != "account_id" && p.Key.EndsWith("_id") && Guid.TryParse(p.Value?.ToString(), out var parentId) ? Records.Find(store, p.Key[..^3].Replace("_", "") + "s", parentId)?["faction_id"] : null).FirstOrDefault(f => f != null);
                        if (parentFaction != null)
                        {
                            body["faction_id"] = parentFaction.DeepClone();
                        }
                    }
                    return Replies.Item(records[store.Put(resource, Records.Rendered(body))]);
                }
                // PUT and DELETE act on the first id in the path: entrys/change/{id}, feeditems/{id}/spam/{reason}.
                string first = segments.FirstOrDefault(s => Guid.TryParse(s, out id));
                if (method == "PUT" && first != null && body != null)
                {
                    JsonObject record;
                    if (!records.TryGetValue(Guid.Parse(first).ToString(), out record))
                    {
                        return Records.Missing(resource, Guid.Parse(first));
                    }
                    return Replies.Item(Records.Merge(resource, record, body));
                }
                if (method == "DELETE" && first != null)
                {
                    return records.Remove(Guid.Parse(first).ToString()) ? Replies.Done() : Records.Missing(resource, Guid.Parse(first));
                }
                return Replies.Fail("No such route.", StatusCodes.Status404NotFound);
            }
        }

        /// <summary>A seat is bought (iap/apply, which no store here can verify): no request makes or changes one.</summary>
        internal static IResult Bought(string resource)
        {
            return string.Equals(resource, "seats", StringComparison.OrdinalIgnoreCase) ? Replies.Fail("A seat comes only with a verified purchase.") : null;
        }

        internal static async Task<JsonObject> ReadBody(HttpContext context)
        {
            string text = await new StreamReader(context.Request.Body).ReadToEndAsync();
            return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text) as JsonObject;
        }

        /// <summary>
        /// Keeps the records whose parent fields hold the path's ids and whose fields equal the other
        /// query values, then matches the keyword against text fields, sorts and pages.
        /// </summary>
        internal static IResult List(HttpContext context, IEnumerable<JsonObject> records, List<string> parents, List<string> parentIds)
        {
            var query = context.Request.Query;
            IEnumerable<JsonObject> found = records;
            for (int i = 0; parents != null && i < parents.Count; i++)
            {
                string word = parents[i], value = parentIds[i];
                found = found.Where(r => r.Any(f => IsParentField(f.Key, word) && Same(f.Value, value)));
            }
            foreach (var pair in query.Where(q => !PagingKeys.Contains(q.Key) && !string.IsNullOrEmpty(q.Value)))
            {
                // A flag asked true that the record lacks is the caller's own, from its response (favorite=True: what the caller follows).
                found = found.Where(r => r.ContainsKey(pair.Key) ? Same(r[pair.Key], pair.Value)
                    : !Same(JsonValue.Create(true), pair.Value) || r.Any(f => f.Key.EndsWith("_response") && Same((f.Value as JsonObject)?["is_" + pair.Key], "true")));
            }
            string keyword = query["keyword"];
            found = found.Where(r => Records.Mentions(r, keyword));
            string orderBy = query["order_by"];
            if (!string.IsNullOrEmpty(orderBy))
            {
                bool descending = string.Equals(query["descending"], "true", StringComparison.OrdinalIgnoreCase);
                found = descending
                    ? found.OrderByDescending(r => Records.At(r, orderBy)?.ToString(), NumbersAsNumbers)
                    : found.OrderBy(r => Records.At(r, orderBy)?.ToString(), NumbersAsNumbers);
            }
            return Records.Page(context, found.ToList());
        }

        /// <summary>
        /// by_pincategory matches pin_category_id; by_avatar matches asset_id_avatar.
        /// </summary>
        private static bool IsParentField(string field, string word)
        {
            string bare = field.Replace("_", "");
            return bare.Equals(word + "id", StringComparison.OrdinalIgnoreCase)
                || (bare.Contains("id", StringComparison.OrdinalIgnoreCase) && bare.Contains(word, StringComparison.OrdinalIgnoreCase));
        }

        private static bool Same(JsonNode node, string value)
        {
            return node != null && string.Equals(node.ToString(), value, StringComparison.OrdinalIgnoreCase);
        }
    }
}
