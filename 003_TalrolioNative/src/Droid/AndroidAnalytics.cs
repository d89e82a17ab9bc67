/*
 * Sends app analytics to Flurry on Android. A static setup call builds the agent once with the
 * application and a configured key. Logging on sets the Flurry user id and logging off clears it,
 * while screen views and list filters become named events. Screen event names come from
 * FormatActivityName, which strips "Activity" and "Fragment" from the given name before "_View" is
 * added. Setup, logon and logoff swallow every exception, so their failures never reach callers;
 * the two tracking methods run inside CoreUtility.ExecuteMethod instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;

using Com.Flurry.Android;

using Talrolio;
using Talrolio.SDK.Models;
using Talrolio.Native;
using Talrolio.Native.Core;
using Talrolio.Native.Droid;

namespace Talrolio.Native.Droid
{
    public class AndroidAnalytics : IAnalytics
    {
        /// <summary>
        /// Needs the application object, so it is called once at startup; when the key is null or
        /// empty, nothing is built and Flurry is left uninitialized.
        /// </summary>
        public static void Initialize(TalrolioApplication application)
        {
            try
            {
                var apiKey = CoreAssumptions.FLURRY_API_KEY_ANDROID;
                if (!string.IsNullOrEmpty(apiKey))
                {
                    var flurryAgent = new FlurryAgent.Builder()
                      .WithDataSaleOptOut(false) // CCPA - US privacy law.
                      .WithCaptureUncaughtExceptions(true)
                      .WithIncludeBackgroundSessionsInMetrics(true)
                      .WithPerformanceMetrics(FlurryPerformance.All);

                    flurryAgent.Build(application, apiKey);
                }
            }
            catch { }
        }

        public void OnLoggedOn()
        {
            try
            {
                var currentUser = Container.TalrolioApp.CurrentAccount;
                // Impersonated sessions get an empty user id, so events during impersonation are
                // not attributed to the account's id.
                if (currentUser.impersonated)
                {
                    FlurryAgent.SetUserId(string.Empty);
                }
                else
                {
                    FlurryAgent.SetUserId(currentUser.account_id.ToString());
                }
            }
            catch { }
        }

        public void OnLoggedOff()
        {
            try
            {
                FlurryAgent.SetUserId(string.Empty);
            }
            catch { }
        }

        public void TrackScreenView(String activityType, String dataKey = "", String dataValue = "")
        {
            CoreUtility.ExecuteMethod("TrackScreenView", () =>
            {
                var formattedName = FormatActivityName(activityType);
                var eventName = $"{formattedName}_View";

                // The parameter dictionary is sent only when both key and value are non-empty;
                // otherwise the event goes out with no parameters.
                if (!String.IsNullOrEmpty(dataKey) && !String.IsNullOrEmpty(dataValue))
                {
                    FlurryAgent.LogEvent(eventName, new Dictionary<string, string>
                    {
                        { dataKey, dataValue },
                    });
                }
                else
                {
                    FlurryAgent.LogEvent(eventName);
                }
            });
        }

        public void TrackFilter(string entity, string filter)
        {
            CoreUtility.ExecuteMethod("TrackFilter", () =>
            {
                // A null or empty filter logs nothing. Example: entity "Posts" with filter
                // "recent" logs "Posts_Filter" with the single parameter filter=recent.
                if (!string.IsNullOrEmpty(filter))
                {
                    var eventName = $"{entity}_Filter";
                    FlurryAgent.LogEvent(eventName, new Dictionary<string, string>
                    {
                        { "filter", filter },
                    });
                }
            });
        }


        /// <summary>
        /// Null or empty input returns an empty string. Example: "DirectoryActivity" becomes
        /// "Directory". With separateWords, "EntityListFragment" becomes "Entity List": a space
        /// goes before each character that changes when lowercased, and the leading space is
        /// trimmed.
        /// </summary>
        public static string FormatActivityName(String value, bool separateWords = false)
        {
            if (String.IsNullOrEmpty(value))
            {
                return String.Empty;
            }

            // Removes every occurrence, not just a suffix, so "FragmentActivityHost" becomes
            // "Host".
            value = value.Replace("Activity", "").Replace("Fragment", "");

            if (!separateWords)
            {
                return value;
            }

            var builder = new StringBuilder();

            foreach (var character in value)
            {
                var characters = character.ToString();
                // Digits and punctuation equal their lowercase form, so they are appended without
                // a space.
                if (characters == characters.ToLower())
                {
                    builder.Append(characters);
                }
                else
                {
                    builder.Append(" ");
                    builder.Append(characters);
                }
            }

            return builder.ToString().Trim();
        }
    }
}
