using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using Talrolio.Native.RTC;
using Talrolio.SDK.Models;
using Talrolio.Tests.Sdk;
using Xunit;

namespace Talrolio.Tests.RealTime
{
    public class HubTests : IClassFixture<SdkServer>
    {
        private readonly SdkServer _server;

        public HubTests(SdkServer server)
        {
            _server = server;
        }

        // Signs the connection the way HubConnectionInfo.ApplyAuthHeaders does.
        private HubConnection Connect(Talrolio.SDK.TalrolioSDK sdk, Action<IDictionary<string, string>> tamper = null)
        {
            var hub = new HubConnection(_server.Host.BaseUrl, true);
            foreach (var header in sdk.GenerateAuthorizationHeader())
            {
                hub.Headers[header.Key == "api_key" ? "ak" : "as"] = header.Value;
            }
            tamper?.Invoke(hub.Headers);
            return hub;
        }

        // Only the joined faction's messages arrive; one without faction_id belongs to its conversation's faction.
        [Fact]
        public async Task SignalsFollowFaction()
        {
            var sdk = await _server.SignedAsync();
            Guid faction = Guid.NewGuid();
            using var hub = Connect(sdk);
            var proxy = hub.CreateHubProxy("talrolioSignalRHub");
            var signal = new TaskCompletionSource<SignalMessage>();
            proxy.OnSignal(item => signal.TrySetResult(item));
            await hub.Start();
            await proxy.Invoke("InitializeWeb", new[] { faction });
            var conversation = await sdk.Conversation.CreateConversationAsync(new Conversation { faction_id = faction });
            await sdk.Message.CreateMessageAsync(new Message { faction_id = Guid.NewGuid(), conversation_id = conversation.item.conversation_id, text = "elsewhere" });
            await sdk.Message.CreateMessageAsync(new Message { conversation_id = conversation.item.conversation_id, text = "here" });
            var message = JsonConvert.DeserializeObject<Message>((await signal.Task.WaitAsync(TimeSpan.FromSeconds(10))).payload);
            Assert.Equal("here", message.text);
            Assert.Equal(faction, message.faction_id);
        }

        [Fact]
        public async Task BadSignatureRefused()
        {
            var sdk = await _server.SignedAsync();
            using var hub = Connect(sdk, h => h["as"] = new string('0', 64));
            await Assert.ThrowsAnyAsync<Exception>(() => hub.Start());
            Assert.Equal(ConnectionState.Disconnected, hub.State);
        }
    }
}
