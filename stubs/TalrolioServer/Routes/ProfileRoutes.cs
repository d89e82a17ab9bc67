// Stand-in for the Talrolio server's profile routes: a member's or principal's fields with their values, and editing them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// A faction defines its fields ("profilefields" for members, "principalfields" for
    /// principals); the values are "profilefielddatas" per account and "principalfielddatas" per
    /// principal. Others see a member's fields unless they are staff only (publicity_level 0).
    /// </summary>
    public static class ProfileRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/profiles/{faction_id:guid}/get_public_data/{account_id:guid}", (HttpContext context, Guid faction_id, Guid account_id, bool? include_principal_data) =>
                Member(store, Records.Caller(context), faction_id, account_id, include_principal_data ?? true));
            app.MapGet("/api/profiles/{faction_id:guid}/principal_public_data/{principal_id:guid}", (Guid faction_id, Guid principal_id) =>
            {
                lock (store.Sync)
                {
                    // Its related members: the accounts it belongs to.
                    var principal = Records.Find(store, "principals", principal_id);
                    return Page(Principal(store, faction_id, principal_id), true, store.Users.Where(u => principal != null && Records.Refers(principal, "account_id", u.account_id)).Select(Records.Person));
                }
            });
            app.MapPost("/api/profiles/{faction_id:guid}/update_data", async (HttpContext context, Guid faction_id) => Update(store, Records.Caller(context), faction_id, "profile", await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/principals/{faction_id:guid}/update_data", async (HttpContext context, Guid faction_id) => Update(store, Records.Caller(context), faction_id, "principal", await ResourceRoutes.ReadBody(context)));
        }

        static IResult Page(List<JsonObject> items, bool conversation, IEnumerable<JsonObject> members)
        {
            var reply = Replies.PageBody(items, 0, Math.Max(items.Count, 1));
            reply["meta"] = new JsonObject { ["conversation"] = conversation, ["members"] = new JsonArray(members.ToArray<JsonNode>()) };
            return Replies.Json(reply);
        }

        /// <summary>One row per field of the kind, in priority order, with the owner's value.</summary>
        static List<JsonObject> Rows(Store store, Guid faction_id, string kind, string ownerField, Guid owner, JsonObject group, Func<JsonObject, bool> shown)
        {
            var rows = new List<JsonObject>();
            foreach (var field in Records.Where(store, kind + "fields", f => Records.Refers(f, "faction_id", faction_id) && shown(f)).OrderBy(f => (int?)f["priority"] ?? 0))
            {
                var fieldId = Guid.Parse(field[kind + "_field_id"].ToString());
                var data = store.Resource(kind + "fielddatas").Values.FirstOrDefault(d => Records.Refers(d, kind + "_field_id", fieldId) && Records.Refers(d, ownerField, owner));
                var row = new JsonObject
                {
                    ["group_id"] = group["id"]?.DeepClone(),
                    ["group_name"] = group["name"]?.DeepClone(),
                    ["name"] = field["name"]?.DeepClone(),
                    ["field_type"] = field["field_type"]?.DeepClone() ?? 0,
                    [kind + "_field"] = field.DeepClone(),
                    [kind + "_field_data_id"] = data?[kind + "_field_data_id"]?.DeepClone(),
                };
                foreach (var value in new[] { "data_raw", "data_display", "data_bool", "data_date", "data_number" })
                {
                    row[value] = data?[value]?.DeepClone();
                }
                rows.Add(row);
            }
            return rows;
        }

        static List<JsonObject> Principal(Store store, Guid faction_id, Guid principal_id)
        {
            var principal = Records.Find(store, "principals", principal_id);
            var group = new JsonObject { ["id"] = principal_id.ToString(), ["name"] = principal?["display_name"]?.DeepClone() ?? principal?["name"]?.DeepClone() };
            return principal == null ? new List<JsonObject>() : Rows(store, faction_id, "principal", "principal_id", principal_id, group, f => true);
        }

        private static IResult Member(Store store, User caller, Guid faction_id, Guid account_id, bool withPrincipals)
        {
            lock (store.Sync)
            {
                var user = store.Users.FirstOrDefault(u => u.account_id == account_id);
                if (user == null || !user.factions.Contains(faction_id))
                {
                    return Replies.Fail("That account is not a member of this faction.");
                }
                bool self = caller == user;
                var faction = Records.Find(store, "factions", faction_id);
                var group = new JsonObject { ["id"] = faction_id.ToString(), ["name"] = faction?["display_name"]?.DeepClone() };
                var rows = Rows(store, faction_id, "profile", "account_id", account_id, group, f => self || ((int?)f["publicity_level"] ?? 0) > 0);
                foreach (var row in rows)
                {
                    row["account"] = Records.Person(user);
                }
                // Its related members: its principals, each named by its principal id.
                var principals = Records.Where(store, "principals", p => Records.Refers(p, "account_id", account_id) && Records.Refers(p, "faction_id", faction_id));
                if (withPrincipals)
                {
                    foreach (var principal in principals)
                    {
                        rows.AddRange(Principal(store, faction_id, Guid.Parse(principal["principal_id"].ToString())));
                    }
                }
                return Page(rows, !self, principals.Select(p => new JsonObject
                {
                    ["account_id"] = p["principal_id"]?.DeepClone(),
                    ["display_name"] = p["display_name"]?.DeepClone(),
                    ["ui_param"] = p["full_name"]?.DeepClone() ?? p["display_name"]?.DeepClone(),
                }));
            }
        }

        /// <summary>
        /// Each value replaces the owner's earlier one for that field. Members change their own
        /// values; a principal's values change when the principal exists in the faction.
        /// </summary>
        private static IResult Update(Store store, User caller, Guid faction_id, string kind, JsonObject input)
        {
            lock (store.Sync)
            {
                string ownerField = kind == "profile" ? "account_id" : "principal_id";
                Guid owner;
                if (input == null || !Guid.TryParse(input[ownerField]?.ToString(), out owner))
                {
                    return Replies.Fail("Name whose data this is.");
                }
                if (kind == "profile" ? owner != caller.account_id : Records.Find(store, "principals", owner) == null)
                {
                    return Replies.Fail(kind == "profile" ? "Members change only their own profile." : $"No principals record {owner}.");
                }
                foreach (var data in (input["data"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    Guid fieldId;
                    if (!Guid.TryParse(data[kind + "_field_id"]?.ToString(), out fieldId) || Records.Find(store, kind + "fields", fieldId) == null)
                    {
                        return Replies.Fail("No such field.");
                    }
                    var earlier = store.Resource(kind + "fielddatas").Values.FirstOrDefault(d => Records.Refers(d, kind + "_field_id", fieldId) && Records.Refers(d, ownerField, owner));
                    var record = (JsonObject)data.DeepClone();
                    record[kind + "_field_data_id"] = earlier?[kind + "_field_data_id"]?.DeepClone();
                    record[ownerField] = owner.ToString();
                    record["faction_id"] = faction_id.ToString();
                    store.Put(kind + "fielddatas", record);
                }
                return Replies.Done();
            }
        }
    }
}
