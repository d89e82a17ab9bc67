// Stand-in for the Talrolio server's SignalR hub "talrolioSignalRHub": its connections, the factions they joined, and the OnSignal items waiting for their next poll.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace TalrolioServer
{
    /// <summary>
    /// One client connection: who signed it, the factions it joined with InitializeWeb, and the
    /// hub messages not yet taken by a poll, each under its cursor number.
    /// </summary>
    public sealed class HubClient
    {
        public string Id { get; } = Guid.NewGuid().ToString();
        public string Token { get; } = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        public User User { get; init; }
        public readonly HashSet<Guid> Factions = new HashSet<Guid>();
        public readonly List<KeyValuePair<long, JsonNode>> Pending = new List<KeyValuePair<long, JsonNode>>();
        public long Cursor;
        public DateTime LastSeenUtc = DateTime.UtcNow;
        public bool Polling;
        public bool Aborted;
        public TaskCompletionSource Arrived = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
    }

    /// <summary>
    /// The hub's side of the data: when a message record is created, every connection that joined
    /// its faction gets OnSignal({ name: "message.added", payload: the message }).
    /// </summary>
    public sealed class HubClients
    {
        public const string HubName = "talrolioSignalRHub";

        /// <summary>
        /// A connection that neither polls nor has polled for this long is gone (the client's
        /// DisconnectTimeout).
        /// </summary>
        public static readonly TimeSpan DisconnectTimeout = TimeSpan.FromSeconds(30);

        private readonly Dictionary<string, HubClient> _byToken = new Dictionary<string, HubClient>();

        public HubClients(Store store)
        {
            store.Created += (resource, record) => OnCreated(store, resource, record);
        }

        public HubClient Add(User user)
        {
            var client = new HubClient { User = user };
            lock (_byToken)
            {
                _byToken[client.Token] = client;
            }
            return client;
        }

        public HubClient Find(string token)
        {
            lock (_byToken)
            {
                HubClient client;
                return token != null && _byToken.TryGetValue(token, out client) ? client : null;
            }
        }

        public void Remove(HubClient client)
        {
            lock (_byToken)
            {
                _byToken.Remove(client.Token);
            }
        }

        /// <summary>
        /// Called under the store's lock. A message without its own faction_id belongs to the
        /// faction of its conversation; the payload carries it either way, since the app checks it.
        /// </summary>
        private void OnCreated(Store store, string resource, JsonObject record)
        {
            if (!string.Equals(resource, "messages", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            var payload = record.DeepClone().AsObject();
            Guid faction;
            if (!Guid.TryParse(payload["faction_id"]?.ToString(), out faction) || faction == Guid.Empty)
            {
                JsonObject conversation;
                string conversationId = payload["conversation_id"]?.ToString() ?? "";
                if (!store.Resource("conversations").TryGetValue(conversationId, out conversation)
                    || !Guid.TryParse(conversation["faction_id"]?.ToString(), out faction))
                {
                    return;
                }
                payload["faction_id"] = faction.ToString();
            }
            Signal(faction, "message.added", payload);
        }

        /// <summary>
        /// Queues a hub call OnSignal(item) for every live connection in the faction and wakes its
        /// waiting poll; connections past the disconnect timeout are dropped instead.
        /// </summary>
        public void Signal(Guid faction, string name, JsonNode payload)
        {
            List<HubClient> clients;
            lock (_byToken)
            {
                var now = DateTime.UtcNow;
                foreach (var gone in _byToken.Values.Where(c => !c.Polling && now - c.LastSeenUtc > DisconnectTimeout).ToList())
                {
                    _byToken.Remove(gone.Token);
                }
                clients = _byToken.Values.ToList();
            }
            foreach (var client in clients)
            {
                lock (client)
                {
                    if (!client.Factions.Contains(faction))
                    {
                        continue;
                    }
                    var call = new JsonObject
                    {
                        ["H"] = HubName,
                        ["M"] = "OnSignal",
                        ["A"] = new JsonArray(new JsonObject { ["name"] = name, ["payload"] = payload.DeepClone() }),
                    };
                    client.Pending.Add(new KeyValuePair<long, JsonNode>(++client.Cursor, call));
                    client.Arrived.TrySetResult();
                }
            }
        }
    }
}
