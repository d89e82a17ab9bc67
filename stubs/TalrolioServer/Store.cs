// Stand-in for the Talrolio server's database: records kept in memory, by resource name, as the JSON the SDK sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace TalrolioServer
{
    /// <summary>
    /// A signed-in person: the login e-mail and password, the key pair that signs their calls, and
    /// the factions they belong to and manage.
    /// </summary>
    public class User
    {
        public Guid account_id { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string display_name { get; set; }
        public string timezone { get; set; }
        public string api_key { get; set; }
        public string api_secret { get; set; }
        public List<Guid> factions { get; set; } = new List<Guid>();
        /// <summary>The factions the person manages (a coach, an organizer).</summary>
        public List<Guid> manages { get; set; } = new List<Guid>();
    }

    /// <summary>
    /// A file uploaded through a temporary upload URL; target_id is the record it was sent for.
    /// </summary>
    public class StoredFile
    {
        public Guid id { get; set; }
        public string name { get; set; }
        public string content_type { get; set; }
        public string verb { get; set; }
        public string token { get; set; }
        public Guid? target_id { get; set; }
        public byte[] bytes { get; set; }
        public DateTime uploaded_utc { get; set; }
    }

    /// <summary>
    /// Every record of a resource ("accounts", "topictags") is the JSON object the SDK sent, keyed by
    /// its own id field: the field named after the resource, e.g. topic_tag_id for topictags.
    /// One lock guards everything.
    /// </summary>
    public class Store
    {
        public readonly object Sync = new object();
        public readonly List<User> Users = new List<User>();
        public readonly List<StoredFile> Files = new List<StoredFile>();
        private readonly Dictionary<string, Dictionary<string, JsonObject>> _resources = new Dictionary<string, Dictionary<string, JsonObject>>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, JsonObject> Resource(string name)
        {
            Dictionary<string, JsonObject> records;
            if (!_resources.TryGetValue(name, out records))
            {
                records = new Dictionary<string, JsonObject>(StringComparer.OrdinalIgnoreCase);
                _resources[name] = records;
            }
            return records;
        }

        /// <summary>
        /// The id field of a record of this resource: topictags -> topic_tag_id, entrys -> entry_id.
        /// Field names are matched without their underscores, since the route drops them.
        /// </summary>
        public static string IdField(string resource, JsonObject record)
        {
            string wanted = (resource.EndsWith("s") ? resource.Substring(0, resource.Length - 1) : resource) + "id";
            foreach (var field in record)
            {
                if (string.Equals(field.Key.Replace("_", ""), wanted, StringComparison.OrdinalIgnoreCase))
                {
                    return field.Key;
                }
            }
            return wanted.Substring(0, wanted.Length - 2) + "_id";
        }

        /// <summary>
        /// Stores the record, giving it a new id when its id field is missing or empty (a seed's
        /// records keep the id they give, an empty one too). Returns the id.
        /// </summary>
        public string Put(string resource, JsonObject record, bool seeded = false)
        {
            string field = IdField(resource, record);
            Guid id;
            if (!Guid.TryParse(record[field]?.ToString(), out id) || (id == Guid.Empty && !seeded))
            {
                id = Guid.NewGuid();
                record[field] = id.ToString();
            }
            bool created = !Resource(resource).ContainsKey(id.ToString());
            Resource(resource)[id.ToString()] = record;
            if (created)
            {
                Created?.Invoke(resource, record);
            }
            return id.ToString();
        }

        /// <summary>
        /// Raised under Sync when Put stores a record whose id was new: the hub's signals.
        /// </summary>
        public event Action<string, JsonObject> Created;

        public User FindUserByKey(string apiKey)
        {
            return Users.FirstOrDefault(u => u.api_key != null && u.api_key == apiKey);
        }

        /// <summary>
        /// The seed is one JSON object: "users" holds the people who can sign in, every other
        /// property is a resource name with its records. A date written "today+N" (then its time, as in
        /// "today+8T17:00:00Z") is the day N days after the day the seed is loaded.
        /// </summary>
        public void LoadSeed(string path)
        {
            string text = Regex.Replace(File.ReadAllText(path), @"""today([+-]\d+)", m => "\"" + DateTime.UtcNow.Date.AddDays(int.Parse(m.Groups[1].Value)).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            var root = JsonNode.Parse(text).AsObject();
            foreach (var entry in root)
            {
                if (entry.Key == "users")
                {
                    foreach (var user in entry.Value.AsArray())
                    {
                        var u = user.Deserialize<User>();
                        if (u.account_id == Guid.Empty)
                        {
                            u.account_id = Guid.NewGuid();
                        }
                        Users.Add(u);
                    }
                    continue;
                }
                foreach (var record in entry.Value.AsArray())
                {
                    Put(entry.Key, record.DeepClone().AsObject(), true);
                }
            }
        }
    }
}
