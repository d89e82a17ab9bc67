/*
 * Runs the SDK end to end against the single server that the SdkServer fixture starts once for
 * this class and passes to each test through the constructor. Most tests register a fresh account
 * with SignedAsync, so each works under its own key and secret. The tests cover signed create,
 * read, paging, search, update and delete; refused signatures; a request timeout; login and
 * logout; and an upload followed by a download. They expect a 401 to arrive as an
 * AggregateException wrapping an EndpointException, but a timeout to arrive as an
 * EndpointTimeoutException thrown directly.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Exceptions;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Xunit;

namespace Talrolio.Tests.Sdk
{
    public class SdkTests : IClassFixture<SdkServer>
    {
        private readonly SdkServer _server;

        /// <summary>
        /// xUnit builds SdkServer once for the whole class, so every test here shares the same
        /// running server.
        /// </summary>
        public SdkTests(SdkServer server)
        {
            _server = server;
        }

        // A signed create, get, find by parent with paging, update and delete of one resource.
        [Fact]
        public async Task ResourceRoundTrip()
        {
            var sdk = await _server.SignedAsync();
            Guid faction = Guid.NewGuid();
            var created = new FactionSetting[3];
            // Three settings under one faction make a parent that spans two pages when take is 2.
            for (int i = 0; i < 3; i++)
            {
                var result = await sdk.FactionSetting.CreateFactionSettingAsync(new FactionSetting { faction_id = faction, name = $"config_{i}", value = "true" });
                Assert.True(result.IsSuccess());
                Assert.NotEqual(Guid.Empty, result.item.faction_setting_id);
                created[i] = result.item;
            }
            // This one goes under a different faction, so the by-faction query must leave it out.
            // Its name also gives Find a keyword that no other record in this test contains.
            await sdk.FactionSetting.CreateFactionSettingAsync(new FactionSetting { faction_id = Guid.NewGuid(), name = "config_other" });

            // Worked numbers: 3 items, skip 2, take 2 leaves only config_2. That is page 2/2+1 = 2
            // of ceil(3/2) = 2 pages, with nothing beyond it, so more is false.
            var page = await sdk.FactionSetting.GetFactionSettingByFactionAsync(faction, skip: 2, take: 2);
            Assert.Equal("config_2", Assert.Single(page.items).name);
            Assert.Equal(2, page.paging.current_page);
            Assert.Equal(2, page.paging.total_pages);
            Assert.Equal(3, page.paging.total_items);
            Assert.False(page.stepping.more);

            // Find is not scoped to a faction, so only the unique word "other" keeps the match
            // single.
            var found = await sdk.FactionSetting.Find(keyword: "other");
            Assert.Equal("config_other", Assert.Single(found.items).name);

            created[1].value = "false";
            // The whole setting is sent with its changed value, and the fresh read below checks
            // that the change was stored.
            await sdk.FactionSetting.UpdateFactionSettingAsync(created[1].faction_setting_id, created[1]);
            var read = await sdk.FactionSetting.GetFactionSettingAsync(created[1].faction_setting_id);
            Assert.Equal("false", read.item.value);

            Assert.True((await sdk.FactionSetting.DeleteFactionSettingAsync(created[1].faction_setting_id)).IsSuccess());
            // After a delete, a get reports failure with a null item instead of throwing.
            var gone = await sdk.FactionSetting.GetFactionSettingAsync(created[1].faction_setting_id);
            Assert.False(gone.IsSuccess());
            Assert.Null(gone.item);
        }

        // No signature, or one made with the wrong secret, is refused with 401.
        [Fact]
        public async Task UnsignedAndWronglySignedCallsRaise401()
        {
            var signed = await _server.SignedAsync();
            // The key is valid and only the secret differs, so the refusal comes from the
            // signature check and not from an unknown key.
            var wrong = new TalrolioSDK(signed.ApplicationKey, "not-the-secret", _server.Host.ApiUrl);
            foreach (var sdk in new[] { _server.Unsigned(), wrong })
            {
                var error = await Assert.ThrowsAsync<AggregateException>(() => sdk.Accounts.GetSelfAsync());
                Assert.Equal(HttpStatusCode.Unauthorized, Assert.IsType<EndpointException>(error.InnerException).StatusCode);
            }
            // The correctly signed SDK still succeeds, so the 401s above come from the signatures
            // themselves.
            Assert.True((await signed.Accounts.GetSelfAsync()).IsSuccess());
        }

        // A server that does not answer within AsyncTimeoutMillisecond.
        [Fact]
        public async Task SlowRouteRaisesEndpointTimeoutException()
        {
            // Port 0 takes a free port. The listener accepts connections but never answers, so a
            // request hangs until the SDK's 300 ms limit runs out.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                var sdk = new TalrolioSDK($"http://127.0.0.1:{((IPEndPoint)silent.LocalEndpoint).Port}/api") { AsyncTimeoutMillisecond = 300 };
                var error = await Assert.ThrowsAsync<EndpointTimeoutException>(() => sdk.Accounts.GetSelfAsync());
                // The SDK reports the timeout with GatewayTimeout as its status.
                Assert.Equal(HttpStatusCode.GatewayTimeout, error.StatusCode);
            }
            finally
            {
                // The listener stops in finally, so its port is released even when an assertion
                // fails.
                silent.Stop();
            }
        }

        // Login with the right and the wrong password, then logout ends the keys.
        [Fact]
        public async Task LoginAndLogout()
        {
            var auth = _server.Unsigned().Auth;
            string email = $"{Guid.NewGuid():N}@example.com";
            Assert.True((await auth.RegisterAsync(new MemberRegisterInput { email = email, password = "right" })).IsSuccess());
            // The same email is refused a second time, so registration requires a unique email.
            Assert.False((await auth.RegisterAsync(new MemberRegisterInput { email = email, password = "again" })).IsSuccess());

            var refused = await auth.LoginAsync(new AuthLoginInput { user = email, password = "wrong" });
            Assert.False(refused.IsSuccess());
            // A refused login still carries a non-empty message.
            Assert.False(string.IsNullOrEmpty(refused.GetMessage()));

            var login = await auth.LoginAsync(new AuthLoginInput { user = email, password = "right" });
            Assert.True(login.IsSuccess());
            var sdk = new TalrolioSDK(login.item.api_key, login.item.api_secret, _server.Host.ApiUrl);
            Assert.Equal(email, (await sdk.Accounts.GetSelfAsync()).item.email);

            // After logout, the same key and secret are refused with 401.
            Assert.True((await sdk.Auth.LogoutAsync()).IsSuccess());
            var error = await Assert.ThrowsAsync<AggregateException>(() => sdk.Accounts.GetSelfAsync());
            Assert.Equal(HttpStatusCode.Unauthorized, ((EndpointException)error.InnerException).StatusCode);
        }

        // Bytes sent to a temporary upload URL come back through DownloadAsync.
        [Fact]
        public async Task DownloadReturnsStoredBytes()
        {
            var sdk = await _server.SignedAsync();
            Guid program = Guid.NewGuid();
            // Requests a temporary upload URL for a PDF tied to a program id that has never been
            // created.
            var upload = await sdk.Media.GetTemporaryUploadUrl(AssetType.File, MediaTarget.unspecified, "plan.pdf", program, content_type: "application/pdf");
            // The bytes count 0 to 255 and then wrap to 0 to 43, so every byte value appears.
            byte[] bytes = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            using (var http = new HttpClient())
            {
                (await http.PutAsync(upload.item.signed_url, new ByteArrayContent(bytes))).EnsureSuccessStatusCode();
            }
            // DownloadPdf on the same program id must return exactly the bytes that were PUT.
            Assert.Equal(bytes, await sdk.Programs.DownloadPdf(program, true));
        }
    }
}
