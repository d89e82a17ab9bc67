/*
 * Puts a date-type profile field for the group on the server before sign-in, edits it through the
 * profile screen, then checks the stored record and the shown value. OpenMyProfile opens the
 * profile from row 2 of the side menu and returns the screen dump. It is used both before the edit
 * and after leaving the profile, which shows the value survives reopening.
 */
using System;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.Native;
using Talrolio.Tests.App;
using Talrolio.Tests.ViewModels;
using Xunit;

namespace Talrolio.Tests.Pickers
{
    /// <summary>
    /// Signed in on AndroidHost, the member opens their profile from the side menu and edits a date field;
    /// CellPublicProfileField shows CalendarDatePickerDialog, and the picked date is stored by the server and shown.
    /// </summary>
    [Collection("AndroidHost")]
    public class ProfileDateTests
    {
        static string OpenMyProfile(TestApp app)
        {
            app.Run("tap btnBurger");
            app.Run("item lvData 2");
            return app.Run("show");
        }

        [Fact]
        public async Task APickedDateIsSavedInTheProfileFieldAndShown()
        {
            await using var app = await TestApp.StartAsync();
            var field = Guid.NewGuid().ToString();
            // The field id is new on each run. The field is put before sign-in so the group's
            // profile fields include it when they load.
            app.Put("profilefields", new JsonObject { ["profile_field_id"] = field, ["faction_id"] = SignedIn.Harbor.ToString(), ["name"] = "Birthday", ["field_type"] = (int) FieldType.Date });
            app.ShowUntil("btnLogin");
            app.SignIn();
            app.ShowUntil("Harbor Rowing Club");
            app.Run("item lvData 0");

            Assert.Contains("lblName TextView \"Birthday\"", OpenMyProfile(app));
            app.Run("tap lblEdit");
            Assert.Contains("dialog: CalendarDatePickerDialog", app.Run("show"));
            // The host's date pick takes a one-based month here: 7 is shown as 07 in the
            // month/day/year value.
            app.Run("pick-date 1990 7 14");

            Assert.Contains("txtValue TextView \"07/14/1990\"", app.Run("show"));
            var data = Assert.Single(app.Records("profilefielddatas"));
            // The single stored record belongs to the new field and to the signed-in account.
            Assert.Equal((field, Container.TalrolioApp.CurrentAccount.account_id.ToString()), (data["profile_field_id"].ToString(), data["account_id"].ToString()));
            // The stored date is compared by its UTC calendar date, so the time of day the server
            // writes plays no part.
            Assert.Equal(new DateTime(1990, 7, 14), DateTime.Parse(data["data_date"].ToString()).ToUniversalTime().Date);
            app.Run("back");
            Assert.Contains("txtValue TextView \"07/14/1990\"", OpenMyProfile(app));
        }
    }
}
