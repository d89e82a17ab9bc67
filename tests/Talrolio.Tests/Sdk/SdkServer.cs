using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;
using TalrolioServer;
using Xunit;

namespace Talrolio.Tests.Sdk
{
    /// <summary>
    /// One TalrolioServer on a free loopback port for the SDK tests, and new signed-in accounts on it.
    /// </summary>
    public sealed class SdkServer : IAsyncLifetime
    {
        public ServerHost Host { get; private set; }

        public async Task InitializeAsync()
        {
            Host = await ServerHost.StartAsync();
        }

        public async Task DisposeAsync()
        {
            await Host.DisposeAsync();
        }

        public Talrolio.SDK.TalrolioSDK Unsigned()
        {
            return new Talrolio.SDK.TalrolioSDK(Host.ApiUrl);
        }

        /// <summary>
        /// Registers a fresh account and returns an SDK that signs with its key and secret.
        /// </summary>
        public async Task<Talrolio.SDK.TalrolioSDK> SignedAsync(string password = "pw-1")
        {
            var registered = await Unsigned().Auth.RegisterAsync(new MemberRegisterInput { email = $"{Guid.NewGuid():N}@example.com", password = password, first_name = "Ana" });
            Assert.True(registered.success, registered.message);
            return new Talrolio.SDK.TalrolioSDK(registered.item.api_key, registered.item.api_secret, Host.ApiUrl);
        }
    }
}
