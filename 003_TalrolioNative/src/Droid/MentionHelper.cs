using System;
using System.Collections.Generic;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Helps an edittext manage a mention popup.
    /// </summary>
    public class MentionHelper : BaseClass
    {
        public MentionHelper() : base("MentionHelper")
        {

        }

        public Guid FactionID { get; set; }

        public string MentionText { get; set; }
        public string MentionPartial { get; set; }
        public int MentionPosition { get; set; }

        public EditText EditText { get; set; }
        public View ContainerView { get; set; }

        public CoreArrayAdapter<IDPair> ListAdapter { get; set; }
        public Action<List<IDPair>> OnListBinding { get; set; }

        public BaseActivity Activity { get; set; }

        public void Initialize(Guid faction_id, BaseActivity activity, EditText editText, View viewToToggle, CoreArrayAdapter<IDPair> adapter, Action<List<IDPair>> onListBinding = null)
        {
            ExecuteMethod("Initialize", () =>
            {
                FactionID = faction_id;
                Activity = activity;
                EditText = editText;
                ContainerView = viewToToggle;
                ListAdapter = adapter;
                OnListBinding = onListBinding;
                // Add Listeners
                EditText.TextChanged += txtInput_TextChanged;
            });
        }

        /// <summary>
        /// Every edit re-evaluates the mention at the cursor; the cursor is taken as the end of the
        /// inserted text.
        /// </summary>
        private void txtInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            ExecuteMethod("txtInput_TextChanged", () =>
            {
                var fullText = e.Text.ToString();
                // Attempt a mention
                MentionText = fullText;
                string usernamePartial = Container.TalrolioApp.AttemptUserMention(FactionID, fullText, e.Start + e.AfterCount, OnMentionData);
                // Keep track of the partial and the original mention position
                MentionPartial = usernamePartial;
                MentionPosition = e.Start + e.AfterCount;
                // Start a search, only if a username partial has been extracted
                bool searching = !string.IsNullOrEmpty(usernamePartial);
                ToggleMention(searching, fullText);
            });
        }

        protected void OnMentionData(string originalText, string partialName, ListResult<IDPair> matching)
        {
            Activity.ExecuteMethodOnMainThread("ToggleMention", () =>
            {
                // Results arriving after the user typed further are dropped, since they match an
                // older text.
                if (EditText.Text == originalText)
                {
                    ToggleMention(true, originalText, partialName, matching);
                }
            });
        }

        protected void ToggleMention(bool show, string fullText = "", string partialName = "", ListResult<IDPair> matching = null)
        {
            Activity.ExecuteMethodOnMainThread("ToggleMention", () =>
            {
                if (show)
                {
                    if (matching != null)
                    {
                        if (matching.items.Count == 0)
                        {
                            ContainerView.SetGone(true);
                        }
                        else
                        {
                            BindMentionData(partialName, matching);
                            ContainerView.SetGone(false);
                        }
                    }
                    else
                    {
                        // Do not show if we talrolio't finished doing the update
                        if (string.IsNullOrEmpty(fullText) || !MentionText.StartsWith(fullText))
                        {
                            ContainerView.SetGone(true);
                        }
                        else
                        {
                            // Searching
                        }
                    }
                }
                else
                {
                    ContainerView.SetGone(true);
                }
            });
        }

        protected void BindMentionData(string term, ListResult<IDPair> mentions)
        {
            Activity.ExecuteMethodOnMainThread("BindMentionData", () =>
            {
                // Add the term to each, that way we have a record when the user selects the item
                foreach (var mention in mentions.items)
                {
                    // Each item keeps the partial it matched, so selection can confirm it still
                    // belongs to the current mention.
                    mention.desc = term;
                }
                ListAdapter.ReplaceData(mentions.items);
                ListAdapter.NotifyDataSetChanged();
                OnListBinding?.Invoke(mentions.items);
            });
        }

        // User has selected a mention item
        public void OnMentionItemSelected(IDPair pair)
        {
            ExecuteMethod("OnMentionItemSelected", () =>
            {
                var usernamePartial = pair.desc;

                // Selection applies only while the stored partial still starts with the item's
                // partial; otherwise the text is left alone and the popup just closes.
                if (!string.IsNullOrWhiteSpace(usernamePartial) && !string.IsNullOrWhiteSpace(MentionPartial) && MentionPartial.StartsWith(usernamePartial))
                {
                    // Goal: Remove the partial from the original string, insert the selected partial into the original sting, make sure text is correct, restore the cursor, done

                    // Work on a copy, since we are going to use this to extract the remaining string at the end
                    var fullString = EditText.Text;

                    // Where did the mention end?
                    var posEnd = MentionPosition;
                    // See if there is a space separating this portion from the rest in the original string
                    var posSpace = fullString.Substring(MentionPosition).IndexOf(' ');
                    if (posSpace > -1)
                    {
                        // An actual end has been detected
                        posEnd = posSpace + posEnd;
                    }

                    // Split the string
                    var mention = fullString.Substring(0, MentionPosition);
                    // The last "@" before the cursor marks the mention start.
                    var mentionStart = mention.LastIndexOf("@");

                    if (mentionStart >= 0)
                    {
                        var beforeMention = fullString.Substring(0, mentionStart);
                        var afterMention = fullString.Substring(posEnd);

                        var newMentionString = string.Empty;
                        // Example: "hi @jo there" becomes "hi @john there" without doubling the
                        // space; at the end of text, "hi @jo" becomes "hi @john " with a trailing
                        // space.
                        if (afterMention.StartsWith(" "))
                        {
                            // If the next postion was a space, do not add an additional space
                            newMentionString = "@" + pair.name;
                            fullString = beforeMention + newMentionString + afterMention;
                        }
                        else
                        {
                            // Otherwise, add a space, since we did
                            newMentionString = "@" + pair.name + " ";
                            fullString = beforeMention + newMentionString + afterMention;
                        }

                        EditText.Text = fullString;
                        // The cursor is placed just after the inserted mention.
                        EditText.SetSelection(mentionStart + newMentionString.Length);
                    }
                }

                // The popup is always hidden after a selection, whether or not text was replaced.
                ToggleMention(false, "");
            });
        }
    }
}
