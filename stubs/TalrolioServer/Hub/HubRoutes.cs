// Stand-in for the Talrolio server's SignalR endpoint (/signalr): the classic ASP.NET SignalR 2.x protocol over long polling, as Microsoft.AspNet.SignalR.Client 2.4.2 speaks it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Primitives;

namespace TalrolioServer
{
    /// <summary>
    /// negotiate (signed with the headers "ak" = api_key and "as" = api_signature) opens a
    /// connection; connect, start, poll, reconnect, send and abort carry its connectionToken.
    /// Only long polling is served: the client's other transports are refused and it falls back.
    /// The hub has one server method, InitializeWeb(Guid[] faction_ids), which joins the factions.
    /// </summary>
    public static class HubRoutes
    {
        public const string ProtocolVersion = "2.1";

        /// <summary>
        /// How long a poll waits for a message before it answers empty and the client polls again.
        /// </summary>
        public static readonly TimeSpan PollHold = TimeSpan.FromSeconds(20);

        public static void Map(WebApplication app, Store store)
        {
            var clients = new HubClients(store);
            var stopping = app.Lifetime.ApplicationStopping;
            app.Map("/signalr/{action}", (HttpContext context, string action) => Handle(context, action, store, clients, stopping))
                .WithMetadata(new PublicRoute());
        }

        private static async Task<IResult> Handle(HttpContext context, string action, Store store, HubClients clients, CancellationToken stopping)
        {
            var query = context.Request.Query;
            if (action == "negotiate")
            {
                var user = Signature.UserFor(store, context.Request.Headers["ak"], context.Request.Headers["as"]);
                if (user == null)
                {
                    return Results.Text("A signed account is needed.", "text/plain", null, StatusCodes.Status401Unauthorized);
                }
                var opened = clients.Add(user);
                return Replies.Json(new JsonObject
                {
                    ["Url"] = "/signalr",
                    ["ConnectionToken"] = opened.Token,
                    ["ConnectionId"] = opened.Id,
                    ["KeepAliveTimeout"] = null,
                    ["DisconnectTimeout"] = HubClients.DisconnectTimeout.TotalSeconds,
                    ["ConnectionTimeout"] = PollHold.TotalSeconds,
                    ["TryWebSockets"] = false,
                    ["ProtocolVersion"] = ProtocolVersion,
                    ["TransportConnectTimeout"] = 5.0,
                    ["LongPollDelay"] = 0.0,
                });
            }
            var client = clients.Find(query["connectionToken"]);
            if (client == null || client.User.api_key != context.Request.Headers["ak"])
            {
                return Results.Text("Unknown connection.", "text/plain", null, StatusCodes.Status403Forbidden);
            }
            if (action != "send" && action != "abort" && query["transport"] != "longPolling")
            {
                return Results.Text("Only long polling is served.", "text/plain", null, StatusCodes.Status400BadRequest);
            }
            switch (action)
            {
                case "connect":
                    lock (client)
                    {
                        return Replies.Json(new JsonObject { ["C"] = client.Cursor.ToString(), ["S"] = 1, ["M"] = new JsonArray() });
                    }
                case "start":
                    return Replies.Json(new JsonObject { ["Response"] = "started" });
                case "poll":
                case "reconnect":
                    return await Poll(context, client, stopping);
                case "send":
                    return Replies.Json(Invoke(client, JsonNode.Parse((await ReadForm(context))["data"].ToString()) as JsonObject));
                case "abort":
                    clients.Remove(client);
                    lock (client)
                    {
                        client.Aborted = true;
                        client.Arrived.TrySetResult();
                    }
                    return Results.Ok();
            }
            return Results.NotFound();
        }

        /// <summary>
        /// The client posts its form fields (data=...) without a Content-Type.
        /// </summary>
        private static async Task<Dictionary<string, StringValues>> ReadForm(HttpContext context)
        {
            return QueryHelpers.ParseQuery(await new StreamReader(context.Request.Body).ReadToEndAsync());
        }

        /// <summary>
        /// {H, M, A, I} in; {I} when done, {I, E} when the hub has no such method.
        /// </summary>
        private static JsonObject Invoke(HubClient client, JsonObject call)
        {
            var reply = new JsonObject { ["I"] = call?["I"]?.ToString() };
            var factions = (call?["A"] as JsonArray)?.FirstOrDefault() as JsonArray;
            if (!string.Equals(call?["H"]?.ToString(), HubClients.HubName, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(call?["M"]?.ToString(), "InitializeWeb", StringComparison.OrdinalIgnoreCase) || factions == null)
            {
                reply["E"] = $"'{call?["H"]}.{call?["M"]}' is not a method of the hub.";
                return reply;
            }
            lock (client)
            {
                foreach (var faction in factions)
                {
                    Guid id;
                    if (Guid.TryParse(faction?.ToString(), out id))
                    {
                        client.Factions.Add(id);
                    }
                }
            }
            return reply;
        }

        /// <summary>
        /// Answers with the messages after the client's messageId as soon as there are any, or
        /// empty after PollHold or an abort; C is the cursor the client sends back on its next poll.
        /// </summary>
        private static async Task<IResult> Poll(HttpContext context, HubClient client, CancellationToken stopping)
        {
            string messageId = context.Request.Query["messageId"];
            if (string.IsNullOrEmpty(messageId))
            {
                messageId = (await ReadForm(context))["messageId"];
            }
            long seen;
            long.TryParse(messageId, out seen);
            using var cancel = CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted, stopping);
            cancel.CancelAfter(PollHold);
            while (true)
            {
                Task arrived;
                lock (client)
                {
                    client.Pending.RemoveAll(p => p.Key <= seen);
                    client.LastSeenUtc = DateTime.UtcNow;
                    if (client.Pending.Count > 0 || client.Aborted || cancel.IsCancellationRequested)
                    {
                        client.Polling = false;
                        var messages = new JsonArray(client.Pending.Select(p => p.Value.DeepClone()).ToArray());
                        return Replies.Json(new JsonObject { ["C"] = client.Cursor.ToString(), ["M"] = messages });
                    }
                    client.Polling = true;
                    if (client.Arrived.Task.IsCompleted)
                    {
                        client.Arrived = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
                    }
                    arrived = client.Arrived.Task;
                }
                await Task.WhenAny(arrived, Task.Delay(Timeout.Infinite, cancel.Token));
            }
        }
    }
}
