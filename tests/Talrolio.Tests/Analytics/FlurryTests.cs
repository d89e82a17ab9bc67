using System;
using System.Threading.Tasks;
using Talrolio.Native;
using Talrolio.Native.Core;
using Talrolio.Tests.ViewModels;
using Xunit;
using Agent = JavaLibraries.Flurry.FlurryAgent;

namespace Talrolio.Tests.Analytics
{
    // AndroidAnalytics as the app joins it reaches the recording Flurry stand-in: TalrolioApplication builds the
    // agent with the app's key, signing in makes the account its user, and a category the member picks on the
    // bulletins screen is an event with the filter as its parameter.
    [Collection("AndroidHost")]
    public class FlurryTests
    {
        [Fact]
        public async Task KeyUserIdAndAPickedFilterReachTheAgent()
        {
            await using var app = await SignedIn.StartAsync();
            var viewModel = new BulletinsViewModel(new BulletinView(), app.Faction);

            viewModel.SetFilterCategory(Guid.NewGuid(), "Regattas", true);
            for (int i = 0; i < 100 && viewModel.IsRefreshing; i++) await Task.Delay(50);

            Assert.Equal(CoreAssumptions.FLURRY_API_KEY_ANDROID, Agent.ApiKey);
            Assert.Equal(app.App.CurrentAccount.account_id.ToString(), Agent.UserId);
            Assert.Contains(Agent.Events, e => e.name == "Bulletin_Filter" && e.parameters["filter"] == "Regattas");
        }
    }
}
