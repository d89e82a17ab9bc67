using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using AndroidHost;
using Newtonsoft.Json;
using Talrolio.Native;
using Talrolio.Native.RTC;
using Talrolio.SDK.Models;
using TalrolioServer;
using Xunit;

namespace Talrolio.Tests.RealTime
{
    /// <summary>A10: a message created on the server arrives live through the app's RealTimeConnection.</summary>
    [Collection("AndroidHost")]
    public class RealTimeTests
    {
        sealed class Receiver : ISignalReceiver
        {
            public readonly TaskCompletionSource<KeyValuePair<string, string>> Got = new TaskCompletionSource<KeyValuePair<string, string>>();

            public void OnSignalReceived(string eventName, string jsonPayload)
            {
                Got.TrySetResult(new KeyValuePair<string, string>(eventName, jsonPayload));
            }
        }

        // Waits up to 15 s for the condition, which the app meets on its own threads.
        static void Until(Func<bool> condition)
        {
            for (int i = 0; i < 150 && !condition(); i++) System.Threading.Thread.Sleep(100);
        }

        [Fact]
        public async Task OpenGroupReceivesMessageAdded()
        {
            await using var server = await ServerHost.StartAsync();
            Guid faction = Guid.NewGuid();
            lock (server.Store.Sync)
            {
                server.Store.Put("factions", new JsonObject { ["faction_id"] = faction.ToString(), ["display_name"] = "Harbor Rowing Club", ["enabled"] = true });
                server.Store.Users.Add(new User { account_id = Guid.NewGuid(), email = "ana@example.com", password = "pw-1", factions = { faction } });
            }
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            using var device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);
            try
            {
                Until(() => device.Run("show").StartsWith("OnboardIntroActivity"));
                device.Run("tap btnLogin");
                device.Run("type txtUser ana@example.com");
                device.Run("type txtPassword pw-1");
                device.Run("tap btnPrimary");

                // Signed in to a single group, the app opens it, and the group's screen ensures its
                // connection; a subscription holds once the connection exists.
                var app = Container.TalrolioApp;
                var receiver = new Receiver();
                Until(() => app.RealTime.Subscribe(faction, "message.added", receiver));
                // The app joins the faction after the connection starts, so messages are sent until one arrives.
                var sent = new List<Guid>();
                var sdk = app.GetSDKAuthenticated(faction);
                for (int i = 0; i < 30 && !receiver.Got.Task.IsCompleted; i++)
                {
                    var created = await sdk.Message.CreateMessageAsync(new Message { faction_id = faction, conversation_id = Guid.NewGuid(), text = "on the water" });
                    sent.Add(created.item.message_id);
                    await Task.WhenAny(receiver.Got.Task, Task.Delay(500));
                }
                var signal = await receiver.Got.Task.WaitAsync(TimeSpan.FromSeconds(1));
                Assert.Equal("message.added", signal.Key);
                var message = JsonConvert.DeserializeObject<Message>(signal.Value);
                Assert.Contains(message.message_id, sent);
                Assert.Equal(faction, message.faction_id);
            }
            finally
            {
                Container.TalrolioApp.OnAppDeactivated();
            }
        }
    }
}
