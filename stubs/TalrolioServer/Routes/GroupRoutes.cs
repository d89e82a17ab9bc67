// Stand-in for the Talrolio server's group routes: a faction's groups, joining and leaving a group, and the activity of the caller's groups.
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
    /// A membership is a "groupmembers" record of the account and the group; asking to join a group
    /// that is by invitation only leaves a request ("grouprequests"). A group's activity is the feed items, bulletins and
    /// forms posted to it.
    /// </summary>
    public static class GroupRoutes
    {
        static readonly (string resource, string field, string skip)[] Kinds =
        {
            ("feeditems", "feeditem", "skip_feed"),
            ("bulletins", "bulletin", "skip_bulletin"),
            ("forms", "form", "skip_form"),
        };

        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/groupmembers/ensure", async Task<IResult> (HttpContext context) => Join(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/groupmembers/leave/{group_id:guid}", (HttpContext context, Guid group_id) => Leave(store, Records.Caller(context), group_id));
            app.MapGet("/api/groups/for_faction/{faction_id:guid}/public", (HttpContext context, Guid faction_id) => Public(store, Records.Caller(context), context, faction_id));
            app.MapPost("/api/groups/activity/{faction_id:guid}", async (HttpContext context, Guid faction_id) => Activity(store, Records.Caller(context), faction_id, await ResourceRoutes.ReadBody(context)));
        }

        static JsonObject Membership(Store store, User user, Guid group_id)
        {
            return store.Resource("groupmembers").Values.FirstOrDefault(m => Records.Refers(m, "group_id", group_id) && Records.Refers(m, "account_id", user.account_id));
        }

        /// <summary>The faction's groups that are not hidden, each telling whether the caller is in it.</summary>
        private static IResult Public(Store store, User user, HttpContext context, Guid faction_id)
        {
            lock (store.Sync)
            {
                var groups = Records.Where(store, "groups", g => Records.Refers(g, "faction_id", faction_id) && (bool?)g["hidden"] != true).Select(g =>
                {
                    var group = (JsonObject)g.DeepClone();
                    group["is_member"] = Membership(store, user, Guid.Parse(g["group_id"].ToString())) != null;
                    return group;
                }).ToList();
                return Records.Page(context, groups);
            }
        }

        private static IResult Join(Store store, User user, JsonObject member)
        {
            lock (store.Sync)
            {
                var group = Records.Named(store, member, "group_id", "groups", out var failure);
                if (group == null)
                {
                    return failure;
                }
                var group_id = Guid.Parse(group["group_id"].ToString());
                if (Membership(store, user, group_id) != null)
                {
                    return Replies.Done();
                }
                if ((bool?)group["invite_only"] == true)
                {
                    // Asking to join a group by invitation is a request its organizers answer.
                    member["account_id"] = user.account_id.ToString();
                    member["requested_utc"] = Records.Now();
                    store.Put("grouprequests", member);
                    return Replies.Done("Your request to join was sent.");
                }
                member["account_id"] = user.account_id.ToString();
                member["account_name"] = user.display_name;
                member["faction_id"] = group["faction_id"]?.DeepClone();
                member["group_name"] = group["name"]?.DeepClone();
                member["group_description"] = group["description"]?.DeepClone();
                member["role"] = group["default_role"]?.DeepClone() ?? 0;
                member["added_utc"] = Records.Now();
                store.Put("groupmembers", member);
                return Replies.Done();
            }
        }

        private static IResult Leave(Store store, User user, Guid group_id)
        {
            lock (store.Sync)
            {
                var member = Membership(store, user, group_id);
                if (member == null)
                {
                    return Replies.Fail("The account is not in this group.");
                }
                if ((bool?)Records.Find(store, "groups", group_id)?["prevent_remove"] == true)
                {
                    return Replies.Fail("Members cannot leave this group.");
                }
                store.Resource("groupmembers").Remove(member["group_member_id"].ToString());
                return Replies.Done();
            }
        }

        /// <summary>
        /// The latest items of the caller's groups in the faction (or of one group), newest first:
        /// each kind from its own skip; the reply's meta is the input with the skips moved on.
        /// </summary>
        private static IResult Activity(Store store, User user, Guid faction_id, JsonObject input)
        {
            input ??= new JsonObject();
            int take = (int?)input["take"] ?? 10;
            Guid specific;
            bool one = Guid.TryParse(input["specific_group_id"]?.ToString(), out specific);
            lock (store.Sync)
            {
                var groups = one ? new HashSet<string> { specific.ToString() }
                    : store.Resource("groupmembers").Values.Where(m => Records.Refers(m, "account_id", user.account_id) && Records.Refers(m, "faction_id", faction_id))
                        .Select(m => m["group_id"]?.ToString()).ToHashSet(StringComparer.OrdinalIgnoreCase);
                var found = new List<JsonObject>();
                foreach (var (resource, field, skip) in Kinds)
                {
                    var page = Records.Where(store, resource, r => Records.Refers(r, "faction_id", faction_id) && groups.Contains(r["group_id"]?.ToString() ?? ""))
                        .OrderByDescending(r => r["stamp_utc"]?.ToString(), StringComparer.Ordinal)
                        .Skip((int?)input[skip] ?? 0).Take(take).ToList();
                    input[skip] = ((int?)input[skip] ?? 0) + page.Count;
                    found.AddRange(page.Select(r => new JsonObject { [field] = r.DeepClone(), ["stamp_utc"] = r["stamp_utc"]?.DeepClone() }));
                }
                var reply = Replies.PageBody(found.OrderByDescending(r => r["stamp_utc"]?.ToString(), StringComparer.Ordinal).ToList(), 0, Math.Max(found.Count, 1));
                reply["meta"] = input.DeepClone();
                reply["stepping"]["more"] = found.Count > 0;
                return Replies.Json(reply);
            }
        }
    }
}
