using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json.Linq;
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

        [Fact]
        public async Task MessageAddedReachesFaction()
        {
            var sdk = await _server.SignedAsync();
            Guid faction = Guid.NewGuid();
            using var hub = Connect(sdk);
            var proxy = hub.CreateHubProxy("talrolioSignalRHub");
            var got = new TaskCompletionSource<JToken>();
            proxy.On<JToken>("OnSignal", item => got.TrySetResult(item));
            await hub.Start();
            await proxy.Invoke("InitializeWeb", new[] { faction });
            var created = await sdk.Message.CreateMessageAsync(new Message { faction_id = faction, conversation_id = Guid.NewGuid(), text = "hello" });
            var item = await got.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal("message.added", (string)item["name"]);
            Assert.Equal(created.item.message_id, (Guid)item["payload"]["message_id"]);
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
