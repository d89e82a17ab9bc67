// Stand-in for the Talrolio server's record handling shared by its special routes: the caller, records by id, values from paths.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    public static class Records
    {
        /// <summary>The signed-in account that made the call; null on a public route called unsigned.</summary>
        public static User Caller(HttpContext context)
        {
            return (User)context.Items[Signature.SignedUser];
        }

        public static JsonObject Find(Store store, string resource, Guid id)
        {
            JsonObject record;
            return store.Resource(resource).TryGetValue(id.ToString(), out record) ? record : null;
        }

        /// <summary>The failed result a call on an unknown record gets.</summary>
        public static IResult Missing(string resource, object id)
        {
            return Replies.Fail($"No {resource} record {id}.");
        }

        /// <summary>
        /// The record of the resource whose id the body (or another record) holds in the field (call
        /// under Sync); when there is none, failure is the answer to give.
        /// </summary>
        public static JsonObject Named(Store store, JsonObject body, string field, string resource, out IResult failure)
        {
            Guid id;
            if (body == null || !Guid.TryParse(body[field]?.ToString(), out id))
            {
                failure = Replies.Fail($"The {field} is missing.");
                return null;
            }
            var record = Find(store, resource, id);
            failure = record == null ? Missing(resource, id) : null;
            return record;
        }

        /// <summary>A value from a path: "true"/"false" as a bool, a whole number as a number, else the text.</summary>
        public static JsonNode Value(string text)
        {
            bool flag;
            long number;
            if (bool.TryParse(text, out flag)) return JsonValue.Create(flag);
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) return JsonValue.Create(number);
            return JsonValue.Create(text);
        }

        /// <summary>True when one of the record's id fields (faction_id, group_id, ...) holds the id.</summary>
        public static bool Refers(JsonObject record, string field, Guid id)
        {
            return record.Any(f => (field == null ? f.Key.EndsWith("_id") : f.Key == field) && string.Equals(f.Value?.ToString(), id.ToString(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The value the account last set for the record's flag (POST {res}/set_{flag}, kept as set_{flag}_by); null when it set none.</summary>
        public static JsonNode SetBy(JsonObject record, string flag, string account)
        {
            return record["set_" + flag + "_by"]?[account];
        }

        /// <summary>True when the account's own value for the record's flag is true.</summary>
        public static bool Flag(JsonObject record, string flag, string account)
        {
            return (bool?)SetBy(record, flag, account) == true;
        }

        /// <summary>Copies the body's fields onto the record, all but its id field.</summary>
        public static JsonObject Merge(string resource, JsonObject record, JsonObject body)
        {
            string field = Store.IdField(resource, record);
            foreach (var pair in (body ?? new JsonObject()).ToList())
            {
                if (pair.Key != field)
                {
                    record[pair.Key] = pair.Value?.DeepClone();
                }
            }
            return record;
        }

        /// <summary>
        /// A markdown record's source (payload) is the text it shows: its body where its model has one (a post), else its
        /// text. The stand-in renders no markdown.
        /// </summary>
        public static JsonObject Rendered(JsonObject record)
        {
            if ((bool?)record["is_markdown"] == true && !string.IsNullOrEmpty(record["payload"]?.ToString()))
            {
                record[record.ContainsKey("body") ? "body" : "text"] = record["payload"].ToString();
            }
            return record;
        }

        /// <summary>The account as lists of people show it (AccountSimple).</summary>
        public static JsonObject Person(User user)
        {
            return new JsonObject
            {
                ["account_id"] = user.account_id.ToString(),
                ["first_name"] = user.first_name,
                ["last_name"] = user.last_name,
                ["display_name"] = user.display_name,
            };
        }

        /// <summary>True when the record is the user's (its account_id) or no one's in particular.</summary>
        public static bool ForCaller(JsonObject record, User user)
        {
            return record["account_id"] == null || Refers(record, "account_id", user.account_id);
        }

        /// <summary>The user is the record's author: its account_id, and its account as lists of people show it.</summary>
        public static JsonObject Author(JsonObject record, User user)
        {
            record["account_id"] = user.account_id.ToString();
            record["account"] = Person(user);
            return record;
        }

        public static string Now()
        {
            return DateTime.UtcNow.ToString("O", CultureInfo.InvariantCulture);
        }

        /// <summary>A time as UTC (one without a zone is taken as UTC); null when the text is none.</summary>
        public static DateTime? Time(string text)
        {
            DateTime value;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out value) ? value : null;
        }

        /// <summary>
        /// True when the keyword is empty or one of the record's text fields holds it (any case), its nested records'
        /// too (a feed item's post), but not what each caller set on it (set_{flag}_by).
        /// </summary>
        public static bool Mentions(JsonObject record, string keyword)
        {
            return string.IsNullOrWhiteSpace(keyword) || record.Any(f => f.Value is JsonValue v ? v.TryGetValue(out string s) && s.Contains(keyword.Trim(), StringComparison.OrdinalIgnoreCase)
                : f.Value is JsonObject nested && !f.Key.StartsWith("set_") && Mentions(nested, keyword));
        }

        /// <summary>The value at a path of fields (latest_entry.stamp_utc); null when a field on the way is missing.</summary>
        public static JsonNode At(JsonObject record, string path)
        {
            return path.Split('.').Aggregate((JsonNode)record, (node, field) => (node as JsonObject)?[field]);
        }

        /// <summary>The query value as a number, or the fallback.</summary>
        public static int Number(HttpContext context, string name, int fallback)
        {
            int value;
            return int.TryParse(context.Request.Query[name], out value) ? value : fallback;
        }

        /// <summary>One page of the records, as the query's skip and take ask (10 by default).</summary>
        public static IResult Page(HttpContext context, IList<JsonObject> all)
        {
            return Replies.Json(PageBody(context, all));
        }

        public static JsonObject PageBody(HttpContext context, IList<JsonObject> all)
        {
            return Replies.PageBody(all, Number(context, "skip", 0), Number(context, "take", 10));
        }

        public static List<JsonObject> Where(Store store, string resource, Func<JsonObject, bool> keep)
        {
            return store.Resource(resource).Values.Where(keep).ToList();
        }

        /// <summary>The resource's record of the faction whose ownerField holds owner; made from fields when there is none.</summary>
        public static JsonObject OfFaction(Store store, string resource, Guid faction_id, string ownerField, Guid owner, JsonObject fields)
        {
            var record = store.Resource(resource).Values.FirstOrDefault(r => Refers(r, "faction_id", faction_id) && Refers(r, ownerField, owner));
            if (record == null)
            {
                record = fields;
                record["faction_id"] = faction_id.ToString();
                record[ownerField] = owner.ToString();
                store.Put(resource, record);
            }
            return record;
        }
    }
}

namespace TalrolioServer
{
    /// <summary>Files uploaded through media/upload_info, made assets ("factionassets") of the record they were sent for.</summary>
    public static class Assets
    {
        public static IResult Add(Store store, Guid faction_id, JsonObject uploaded, string kind, string parentField, Guid parentId)
        {
            var asset = Make(store, faction_id, uploaded, kind, parentField, parentId);
            return asset == null ? Replies.Fail("The file was not uploaded.") : Replies.Item(asset);
        }

        /// <summary>The asset made of the uploaded file; null when the file never arrived.</summary>
        public static JsonObject Make(Store store, Guid faction_id, JsonObject uploaded, string kind, string parentField, Guid parentId)
        {
            Guid id;
            var file = Guid.TryParse(uploaded?["id"]?.ToString(), out id) ? store.Files.FirstOrDefault(f => f.id == id) : null;
            if (file == null || file.bytes == null)
            {
                return null;
            }
            var asset = new JsonObject
            {
                ["faction_id"] = faction_id.ToString(),
                ["type"] = kind == "video" ? 1 : 0,
                ["title"] = uploaded["name"]?.DeepClone() ?? file.name,
                ["raw_url"] = uploaded["url"]?.DeepClone(),
                ["public_url"] = uploaded["url"]?.DeepClone(),
                ["thumb_medium_url"] = uploaded["url"]?.DeepClone(),
                [parentField] = parentId.ToString(),
            };
            string stored = store.Put("factionassets", asset);
            asset["asset_id"] = stored;
            return asset;
        }
    }
}
