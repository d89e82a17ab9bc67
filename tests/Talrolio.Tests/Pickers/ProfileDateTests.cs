using System;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using AndroidHost;
using Talrolio.SDK.Models;
using Talrolio.Native;
using Talrolio.Tests.App;
using Talrolio.Tests.ViewModels;
using TalrolioServer;
using Xunit;

namespace Talrolio.Tests.Pickers
{
    /// <summary>
    /// P1 (A13): signed in on AndroidHost, the member opens their profile from the side menu and edits a date field;
    /// CellPublicProfileField shows CalendarDatePickerDialog, and the picked date is stored by the server and shown.
    /// </summary>
    [Collection("AndroidHost")]
    public class ProfileDateTests
    {
        static string OpenMyProfile(Device device)
        {
            device.Run("tap btnBurger");
            device.Run("item lvData 2");
            return device.Run("show");
        }

        [Fact]
        public async Task APickedDateIsSavedInTheProfileFieldAndShown()
        {
            await using var server = await ServerHost.StartAsync(seedFile: StartTests.Seed);
            var field = Guid.NewGuid().ToString();
            lock (server.Store.Sync)
                server.Store.Put("profilefields", new JsonObject { ["profile_field_id"] = field, ["faction_id"] = SignedIn.Harbor.ToString(), ["name"] = "Birthday", ["field_type"] = (int) FieldType.Date });
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            using var device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);
            StartTests.ShowUntil(device, "btnLogin");
            device.Run("tap btnLogin");
            device.Run("type txtUser sam@example.com");
            device.Run("type txtPassword talrolio-try");
            device.Run("tap btnPrimary");
            StartTests.ShowUntil(device, "Harbor Rowing Club");
            device.Run("item lvData 0");

            Assert.Contains("lblName TextView \"Birthday\"", OpenMyProfile(device));
            device.Run("tap lblEdit");
            Assert.Contains("dialog: CalendarDatePickerDialog", device.Run("show"));
            device.Run("pick-date 1990 7 14");

            Assert.Contains("txtValue TextView \"07/14/1990\"", device.Run("show"));
            lock (server.Store.Sync)
            {
                var data = Assert.Single(server.Store.Resource("profilefielddatas").Values);
                Assert.Equal((field, Container.TalrolioApp.CurrentAccount.account_id.ToString()), (data["profile_field_id"].ToString(), data["account_id"].ToString()));
                Assert.Equal(new DateTime(1990, 7, 14), DateTime.Parse(data["data_date"].ToString()).ToUniversalTime().Date);
            }
            device.Run("back");
            Assert.Contains("txtValue TextView \"07/14/1990\"", OpenMyProfile(device));
        }
    }
}
