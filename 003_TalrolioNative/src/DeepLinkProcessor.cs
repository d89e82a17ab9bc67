/*
 * Turns a link string into in-app navigation and reports whether it was handled.
 * NavigateIfPossible adds a fixed host to scheme-only links, lowercases the text into a Uri and
 * branches on its path segments. Code links go to ProcessApplyCode or ProcessSignUp. A
 * view/m/<faction id> link either opens the faction or passes the Uri to the Process* helper
 * chosen by Segments[4]. Each helper reads Segments[5] and later, so it relies on the caller
 * having checked the segment count.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using System;
using System.Linq;

namespace Talrolio.Native
{
    public static class DeepLinkProcessor
    {
        /// <summary>
        /// Returns true when the link was consumed, including launch and code links that navigate
        /// nowhere, and false for paths it does not recognise. Segments follow System.Uri: for the
        /// path /view/m/&lt;f&gt;/feed/&lt;e&gt;/comments they are "/", "view/", "m/",
        /// "&lt;f&gt;/", "feed/", "&lt;e&gt;/", "comments". Index 0 is the root, and every segment
        /// but the last keeps its trailing slash.
        /// </summary>
        public static bool NavigateIfPossible(string linkText)
        {
            return CoreUtility.ExecuteFunction(nameof(NavigateIfPossible), () =>
            {

                // handle urls that don't contain the host name
                if (!linkText.StartsWith("zenvirio", StringComparison.OrdinalIgnoreCase) && !linkText.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    // already includes (://) prefix, just add host
                    var prefixIndex = linkText.IndexOf("://");
                    if (prefixIndex > -1)
                    {
                        linkText = linkText.Substring(0, prefixIndex + 3) + "app.community-host.example/" + linkText.Substring(prefixIndex + 3);
                    }
                }

                // Lowercasing lets the segment checks below compare against lowercase literals,
                // and Guid parsing accepts either case. The launch and jump tests that follow look
                // at linkText, not at the lowercased form.
                var uri = new Uri(linkText.ToLower());

                // general sample (template, arg, faction id, token)
                // view/m/1aec4bf8-229e-42f6-9115-c1e8c39b857e/feed/1aec4bf8-229e-42f6-9115-c1e8c39b857e/comments

                if (linkText.Contains("launch"))
                {
                    // Launch links are reported as handled without any navigation.
                    return true;
                }
                else if (linkText.Contains("jump"))
                {
                    // For jump/s/<code> the code is Segments[2], which keeps a trailing slash if
                    // more path follows it. A signed-in account applies the code; otherwise
                    // sign-up starts.
                    if (uri.Segments[1] == "s/")
                    {
                        var codeToken = uri.Segments[2];

                        var app = Container.TalrolioApp;

                        if (app.CurrentAccount != null)
                        {
                            ProcessApplyCode(codeToken);
                        }
                        else
                        {
                            ProcessSignUp(codeToken);
                        }
                    }
                    // l/ codes always go to sign-up, whatever the account state.
                    if (uri.Segments[1] == "l/")
                    {
                        var codeToken = uri.Segments[2];


                        ProcessSignUp(codeToken);
                    }
                    // Returned for every jump link, even when Segments[1] matches neither prefix.
                    return true;
                }
                else
                {
                    // More than five segments guarantees that Segments[5] exists, which every
                    // Process* helper reads unconditionally.
                    if (uri.Segments.Length > 5)
                    {
                        if (uri.Segments[1] == "view/" && uri.Segments[2] == "m/")
                        {
                            // Trim removes the trailing slash before parsing; a segment that is
                            // not a Guid makes the Guid constructor throw.
                            var faction_id = new Guid(uri.Segments[3].Trim('/'));

                            if (uri.Segments[4] == "feed/")
                            {
                                return ProcessForFeed(faction_id, uri);
                            }

                            if (uri.Segments[4] == "programs/")
                            {
                                return ProcessForPrograms(faction_id, uri);
                            }

                            if (uri.Segments[4] == "bulletins/")
                            {
                                return ProcessForBulletins(faction_id, uri);
                            }

                            if (uri.Segments[4] == "occasions/")
                            {
                                return ProcessForOccasions(faction_id, uri);
                            }

                            // handle both forum path and singular forums path
                            if (uri.Segments[4] == "forums/" || uri.Segments[4] == "forum/")
                            {
                                return ProcessForForum(faction_id, uri);
                            }
                        }
                    }
                    else if (uri.Segments.Length == 4)
                    {
                        // Exactly four segments means /view/m/<id> with nothing after the id, with
                        // or without a trailing slash, and opens the faction itself.
                        if (uri.Segments[1] == "view/" && uri.Segments[2] == "m/")
                        {
                            var faction_id = new Guid(uri.Segments[3].Trim('/'));

                            Container.ViewPlatform.NavigateUI.NavigateToFaction(faction_id.ToString());

                            return true;
                        }
                    }

                    // Also reached when a long view/m path has a Segments[4] that none of the
                    // helpers handle.
                    return false;
                }
            });
        }

        /// <summary>
        /// Stores the code on the app before calling LogOff, so the value is already set when the
        /// log-off runs.
        /// </summary>
        private static void ProcessSignUp(string code)
        {
            CoreUtility.ExecuteMethod(nameof(ProcessSignUp), () =>
            {
                Container.TalrolioApp.EntryCode = code;

                Container.TalrolioApp.LogOff(false, true);
            });
        }

        private static void ProcessApplyCode(string code)
        {
            CoreUtility.ExecuteMethod(nameof(ProcessApplyCode), () =>
            {
                Container.ViewPlatform.NavigateUI.ApplyAppCode(code);

            });
        }

        private static bool ProcessForPrograms(Guid faction_id, Uri uri)
        {
            return CoreUtility.ExecuteFunction(nameof(ProcessForPrograms), () =>
            {
                // The tasks list returns false; only program_id/discussion[/token] navigates. For
                // /view/m/<f>/programs/<p>/discussion/<t>, program_id comes from Segments[5] and
                // the optional token from Segments[7].
                if (uri.Segments[5] == "tasks" || uri.Segments[5] == "tasks/")
                {

                }
                else if (uri.Segments.Length > 6 && (uri.Segments[6] == "discussion" || uri.Segments[6] == "discussion/"))
                {
                    var program_id = new Guid(uri.Segments[5].Trim('/'));

                    var guid = string.Empty;

                    // The token is passed as it stands, without Trim, and stays empty when the
                    // path ends at discussion.
                    if (uri.Segments.Length > 7)
                    {
                        // may or may not have last token, cleanup
                        guid = uri.Segments[7];
                    }

                    Container.ViewPlatform.NavigateUI.NavigateToProgramRemarks(faction_id.ToString(), program_id.ToString(), guid);

                    return true;
                }

                return false;
            });
        }

        private static bool ProcessForFeed(Guid faction_id, Uri uri)
        {
            return CoreUtility.ExecuteFunction(nameof(ProcessForFeed), () =>
            {
                // recent returns false; any other Segments[5] must be a feed entry Guid. In the
                // sample path Segments[5] is "<e>/", and the optional Segments[6] is "comments",
                // which is passed untrimmed as the third argument.
                if (uri.Segments[5] == "recent" || uri.Segments[5] == "recent/")
                {

                }
                else
                {
                    var feedEntry = new Guid(uri.Segments[5].Trim('/'));

                    var guid = string.Empty;

                    if (uri.Segments.Length > 6)
                    {
                        // may or may not have last token, cleanup
                        guid = uri.Segments[6];
                    }

                    Container.ViewPlatform.NavigateUI.NavigateToComments(faction_id.ToString(), feedEntry.ToString(), guid);

                    return true;
                }
                return false;
            });
        }


        private static bool ProcessForBulletins(Guid faction_id, Uri uri)
        {
            return CoreUtility.ExecuteFunction(nameof(ProcessForBulletins), () =>
            {
                // List names match with or without a trailing slash; any other segment must parse
                // as a Guid.
                if (uri.Segments[5].Trim('/') == "recent" || uri.Segments[5].Trim('/') == "important" || uri.Segments[5].Trim('/') == "saved")
                {

                }
                else
                {
                    var bulletin_id = new Guid(uri.Segments[5].Trim('/'));

                    var guid = string.Empty;

                    // The optional trailing segment is passed untrimmed and is empty when absent.
                    if (uri.Segments.Length > 6)
                    {
                        // may or may not have last token, cleanup
                        guid = uri.Segments[6];
                    }

                    Container.ViewPlatform.NavigateUI.NavigateToRemarks(faction_id.ToString(), bulletin_id.ToString(), guid);

                    return true;
                }
                return false;
            });
        }

        private static bool ProcessForOccasions(Guid faction_id, Uri uri)
        {
            return CoreUtility.ExecuteFunction(nameof(ProcessForOccasions), () =>
            {
                // list, events and mine return false. Any other value must be an occasion Guid,
                // and segments after it are ignored.
                if (uri.Segments[5].Trim('/') == "list" || uri.Segments[5].Trim('/') == "events" || uri.Segments[5].Trim('/') == "mine")
                {

                }
                else
                {
                    var occasion_id = new Guid(uri.Segments[5].Trim('/'));


                    Container.ViewPlatform.NavigateUI.NavigateToOccasion(faction_id.ToString(), occasion_id.ToString());

                    return true;
                }
                return false;
            });
        }

        private static bool ProcessForForum(Guid faction_id, Uri uri)
        {
            return CoreUtility.ExecuteFunction(nameof(ProcessForForum), () =>
            {
                // Named list views return false. Otherwise Segments[5] and Segments[6] must both
                // parse as Guids, and only the topic id is passed on.
                if (uri.Segments[5].Trim('/') == "recent" || uri.Segments[5].Trim('/') == "all" || uri.Segments[5].Trim('/') == "following")
                {

                }
                else
                {
                    // project_id
                    var project_id = new Guid(uri.Segments[5].Trim('/'));

                    // The topic segment may be missing; without it the link is not handled here.
                    if (uri.Segments.Length > 6)
                    {
                        // topic_id
                        var topic_id = new Guid(uri.Segments[6].Trim('/'));

                        // may not be included
                        if (uri.Segments.Length > 7)
                        {
                            // The last segment is split on underscores and its first piece is
                            // parsed as the remark number, so 12_reply gives 12. int.Parse throws
                            // if that piece is not numeric.
                            var last_token = uri.Segments[7].Trim('/').Split('_');

                            // remark_id
                            if (last_token != null && last_token.Length > 0)
                            {
                                Container.ViewPlatform.NavigateUI.NavigateToThread(faction_id.ToString(), topic_id.ToString(), string.Empty, int.Parse(last_token[0]));
                            }
                            else
                            {
                                Container.ViewPlatform.NavigateUI.NavigateToThread(faction_id.ToString(), topic_id.ToString(), string.Empty, null);

                            }

                        }
                        else
                        {
                            Container.ViewPlatform.NavigateUI.NavigateToThread(faction_id.ToString(), topic_id.ToString(), string.Empty, null);
                        }

                        // Returned whenever a topic id was present, whichever NavigateToThread
                        // call ran.
                        return true;
                    }
                }
                return false;
            });
        }
    }
}
