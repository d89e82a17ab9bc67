// Stand-in for the Talrolio server's routes that every kind of content shares: flags, edits, a record by another route name, pages reaching one record.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// POST {res}/set_{flag}/{id}/{values}: the record keeps each caller's flag as set_{flag}_by
    /// (one value, several as a list, or the JSON body). POST
    /// {res}/{id}/update_{part}: the body's fields replace the record's (a markdown one's payload
    /// is then what it shows). GET {res}/{word}/{id} and
    /// {res}/{id}/{word} with the record's own id: that record (for_edit, for_faction_account,
    /// help); other ids list as the resource routes do.
    /// GET {res}/for_account_faction/{id}: the faction's records that are the caller's or no one's.
    /// GET {res}/for_account/{id}: the records that refer to the id, the caller's own as the item.
    /// GET {res}/for_specific/{parent}/{id}: the parent's records, newest first, down to that one.
    /// </summary>
    public static class ContentRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/{resource}/set_{flag}/{id:guid}/{**values}", async (HttpContext context, string resource, string flag, Guid id, string values) =>
                SetFlag(store, Records.Caller(context), resource, flag, id, values, await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/{resource}/{id:guid}/update_{part}", async (HttpContext context, string resource, Guid id) => Update(store, resource, id, await ResourceRoutes.ReadBody(context)));
            app.MapGet("/api/{resource}/{word}/{id:guid}", (HttpContext context, string resource, string word, Guid id) => ById(store, context, resource, word, id));
            app.MapGet("/api/{resource}/{id:guid}/{word}", (string resource, Guid id) =>
            {
                lock (store.Sync) return Records.Find(store, resource, id) is JsonObject record ? Replies.Item(record) : Records.Missing(resource, id);
            });
            app.MapGet("/api/{resource}/for_specific/{parent:guid}/{id:guid}", (HttpContext context, string resource, Guid parent, Guid id) => Until(store, context, resource, parent, id));
        }

        private static IResult SetFlag(Store store, User user, string resource, string flag, Guid id, string values, JsonObject body)
        {
            var parts = (values ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
            lock (store.Sync)
            {
                var record = Records.Find(store, resource, id);
                if (record == null)
                {
                    return Records.Missing(resource, id);
                }
                // Each caller's own value, as set_{flag}_by: {account: value}, apart from the model's own fields (a feed
                // item's status is its enum).
                (record["set_" + flag + "_by"] ??= new JsonObject())[user.account_id.ToString()] = body != null ? body.DeepClone()
                    : parts.Length == 1 ? Records.Value(parts[0])
                    : parts.Length == 0 ? JsonValue.Create(true)
                    : new JsonArray(parts.Select(Records.Value).ToArray());
                return Replies.Done();
            }
        }

        private static IResult Update(Store store, string resource, Guid id, JsonObject body)
        {
            if (ResourceRoutes.Bought(resource) is IResult refused)
            {
                return refused;
            }
            lock (store.Sync)
            {
                var record = Records.Find(store, resource, id);
                if (record == null)
                {
                    return Records.Missing(resource, id);
                }
                return body == null ? Replies.Fail("A body is needed.", StatusCodes.Status400BadRequest) : Replies.Item(Records.Rendered(Records.Merge(resource, record, body)));
            }
        }

        private static async Task<IResult> ById(Store store, HttpContext context, string resource, string word, Guid id)
        {
            lock (store.Sync)
            {
                var record = Records.Find(store, resource, id);
                if (record != null)
                {
                    return Replies.Item(ForumRoutes.Seen(resource, record, Records.Caller(context)));
                }
                if (word == "for_account_faction" || word == "for_faction_account")
                {
                    // The faction's records that are the caller's, or no one's in particular.
                    var user = Records.Caller(context);
                    var mine = store.Resource(resource).Values.Where(r => Records.ForCaller(r, user));
                    return ResourceRoutes.List(context, mine, new List<string> { "faction" }, new List<string> { id.ToString() });
                }
                if (word == "for_account")
                {
                    var user = Records.Caller(context);
                    var found = Records.Where(store, resource, r => Records.Refers(r, null, id));
                    var reply = Records.PageBody(context, found);
                    reply["item"] = found.FirstOrDefault(r => Records.Refers(r, "account_id", user.account_id))?.DeepClone();
                    return Replies.Json(reply);
                }
            }
            // find_by_X is by_X with the query's keyword.
            string path = context.Request.Path.Value;
            string rest = path.Substring(path.IndexOf(resource, StringComparison.Ordinal) + resource.Length).Trim('/');
            return await ResourceRoutes.Handle(context, store, resource, rest.StartsWith("find_by_") ? rest.Substring("find_".Length) : rest);
        }

        /// <summary>The parent's records, newest first; the page is long enough to hold the one asked for.</summary>
        private static IResult Until(Store store, HttpContext context, string resource, Guid parent, Guid id)
        {
            lock (store.Sync)
            {
                var found = Records.Where(store, resource, r => Records.Refers(r, null, parent))
                    .OrderByDescending(r => r["stamp_utc"]?.ToString(), StringComparer.Ordinal).ToList();
                int index = found.FindIndex(r => Records.Refers(r, Store.IdField(resource, r), id));
                return Replies.Page(found, 0, Math.Max(Records.Number(context, "take", 10), index + 1));
            }
        }
    }
}
