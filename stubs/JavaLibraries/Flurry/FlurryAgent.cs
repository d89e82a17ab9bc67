// Stand-in for the Java side of the Flurry analytics SDK (com.flurry.android), an analytics service that is not
// rebuilt: a plain agent that records what it is told (the key it is built with, the user id, each event with its
// parameters) and sends nothing anywhere. Only the members the binding reaches.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace JavaLibraries.Flurry
{
    [JavaClass("com/flurry/android/FlurryAgent")]
    public static class FlurryAgent
    {
        static readonly List<(string name, IReadOnlyDictionary<string, string> parameters)> events = new List<(string, IReadOnlyDictionary<string, string>)>();

        /// <summary>The key of the last build.</summary>
        public static string ApiKey { get; internal set; }
        public static string UserId { get; private set; }

        /// <summary>Every event logged so far, oldest first; an event without parameters has an empty set.</summary>
        public static IReadOnlyList<(string name, IReadOnlyDictionary<string, string> parameters)> Events
        {
            get { lock (events) return events.ToList(); }
        }

        public static void setUserId(string userId) => UserId = userId;

        public static void logEvent(string eventId) => logEvent(eventId, null);

        public static void logEvent(string eventId, IDictionary parameters)
        {
            var copy = new Dictionary<string, string>();
            foreach (DictionaryEntry entry in parameters ?? new Hashtable())
                copy[(string) entry.Key] = (string) entry.Value;
            lock (events)
                events.Add((eventId, copy));
        }
    }

    [JavaClass("com/flurry/android/FlurryAgent$Builder")]
    public class Builder
    {
        public Builder withDataSaleOptOut(bool isOptOut) => this;

        public Builder withCaptureUncaughtExceptions(bool captureExceptions) => this;

        public Builder withIncludeBackgroundSessionsInMetrics(bool include) => this;

        public Builder withPerformanceMetrics(int performanceMetrics) => this;

        public void build(object context, string apiKey) => FlurryAgent.ApiKey = apiKey;
    }
}
