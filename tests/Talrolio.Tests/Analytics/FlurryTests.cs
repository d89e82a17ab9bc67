using System.Collections.Generic;
using Com.Flurry.Android;
using Xunit;
using Agent = JavaLibraries.Flurry.FlurryAgent;

namespace Talrolio.Tests.Analytics
{
    // F1: the Flurry binding's calls, made the way AndroidAnalytics (003) makes them (it does not compile yet),
    // reach the recording Flurry stand-in.
    public class FlurryTests
    {
        [Fact]
        public void KeyUserIdAndEventsWithParametersReachTheAgent()
        {
            new FlurryAgent.Builder()
                .WithDataSaleOptOut(false)
                .WithCaptureUncaughtExceptions(true)
                .WithIncludeBackgroundSessionsInMetrics(true)
                .WithPerformanceMetrics(FlurryPerformance.All)
                .Build(new Android.App.Application(), "flurry-key");
            FlurryAgent.SetUserId("42");
            FlurryAgent.LogEvent("Forms_Filter", new Dictionary<string, string> { { "filter", "open" } });
            FlurryAgent.LogEvent("Directory_View");

            Assert.Equal("flurry-key", Agent.ApiKey);
            Assert.True(Agent.Settings.CaptureUncaughtExceptions && Agent.Settings.IncludeBackgroundSessionsInMetrics && !Agent.Settings.DataSaleOptOut);
            Assert.Equal("42", Agent.UserId);
            Assert.Contains(Agent.Events, e => e.name == "Forms_Filter" && e.parameters["filter"] == "open");
            Assert.Contains(Agent.Events, e => e.name == "Directory_View" && e.parameters.Count == 0);
        }
    }
}
