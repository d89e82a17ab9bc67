/*
 * Extension methods over the SDK models that turn server data into display text, pick records out
 * of lists, and validate form and step answers. Several helpers compute a value once and store it
 * back on the model (a parsed or split array, or a string under a tag), then return that stored
 * value on later calls. Display text comes from Container.TalrolioApp or a passed ITalrolioApp
 * through GetLocalizedText with an English fallback, and many results are built by filling that
 * text with string.Format. Validate and ValidateResponse are the entry points for forms: each
 * picks a checker by answer kind and writes the message and required flag back onto the question
 * or step.
 */
namespace Talrolio.Native
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Talrolio.SDK.Models;
    using Talrolio.SDK.Models.Responses;
    using Talrolio.SDK.Shared;

    /// <summary>
    /// Stateless extension methods; the caching ones write onto the model instance they are called
    /// on.
    /// </summary>
    public static class _ModelExtensions
    {
        /// <summary>
        /// Returns the term with the highest plan_weight, or null for a null or empty sequence.
        /// OrderByDescending is a stable sort, so on a tie the earliest term in input order wins.
        /// For weights 3, 7, 5 the term with 7 is returned.
        /// </summary>
        public static Term GetMax(this IEnumerable<Term> terms)
        {
            Term max = null;
            if (terms != null)
            {
                // FirstOrDefault yields null when the sequence is empty.
                return terms.OrderByDescending(x => x.plan_weight).FirstOrDefault();
            }
            return max;
        }

        /// <summary>
        /// Filters terms by their social_policy. Allowed terms always pass, Prohibited never do,
        /// and each "only" policy passes only when its matching flag is true. A null sequence gives
        /// an empty list, never null.
        /// </summary>
        public static List<Term> GetWriteableTerms(this IEnumerable<Term> terms, bool for_text, bool for_photo, bool for_video, bool for_groups)
        {
            List<Term> list = new List<Term>();
            if (terms != null)
            {
                foreach (var term in terms)
                {
                    // Example: with for_text true and for_photo false, a TextOnly term is kept and
                    // a PhotoOnly term is dropped. Any policy value not listed here falls to
                    // default and is dropped.
                    switch (term.social_policy)
                    {
                        case Talrolio.SDK.Models.SocialPolicy.Prohibited:
                            break;
                        case Talrolio.SDK.Models.SocialPolicy.Allowed:
                            list.Add(term);
                            break;
                        case Talrolio.SDK.Models.SocialPolicy.TextOnly:
                            if (for_text)
                            {
                                list.Add(term);
                            }
                            break;
                        case Talrolio.SDK.Models.SocialPolicy.PhotoOnly:
                            if (for_photo)
                            {
                                list.Add(term);
                            }
                            break;
                        case Talrolio.SDK.Models.SocialPolicy.VideoOnly:
                            if (for_video)
                            {
                                list.Add(term);
                            }
                            break;
                        case Talrolio.SDK.Models.SocialPolicy.GroupsOnly:
                            if (for_groups)
                            {
                                list.Add(term);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Builds the shared account summary from the post embedded in a feed item; data.post must
        /// be non-null. Only id, avatar, name and handle are copied.
        /// </summary>
        public static AccountSimple ToAccountSimple(this FeedItem data)
        {
            AccountSimple simple = new AccountSimple
            {
                account_id = data.post.account_id,
                avatar = data.post.avatar,
                display_name = data.post.account_name,
                handle = data.post.account_handle
            };
            return simple;
        }

        /// <summary>
        /// Builds the summary from full account info. AccountInfo is not read for a handle; the
        /// handle comes from the faction argument and stays unset when faction is null.
        /// </summary>
        public static AccountSimple ToAccountSimple(this AccountInfo data, FactionPublic faction)
        {
            AccountSimple simple = new AccountSimple
            {
                account_id = data.account_id,
                avatar = data.avatar,
                display_name = data.display_name,
                first_name = data.first_name,
                last_name = data.last_name
            };
            if (faction != null)
            {
                simple.handle = faction.handle;
            }
            return simple;
        }

        /// <summary>
        /// The owner id is read through .Value, so a bulletin whose account_id_owner has no value
        /// throws InvalidOperationException here.
        /// </summary>
        public static AccountSimple ToAccountSimple(this Bulletin data)
        {
            AccountSimple simple = new AccountSimple
            {
                account_id = data.account_id_owner.Value,
                avatar = data.avatar,
                display_name = data.account_name,
                handle = data.account_handle
            };
            return simple;
        }

        /// <summary>
        /// Message stores its avatar as account_avatar, unlike the other sources mapped into the
        /// same fields.
        /// </summary>
        public static AccountSimple ToAccountSimple(this Message data)
        {
            AccountSimple simple = new AccountSimple
            {
                account_id = data.account_id,
                avatar = data.account_avatar,
                display_name = data.account_name,
                handle = data.account_handle
            };
            return simple;
        }

        public static AccountSimple ToAccountSimple(this AccountAuthor data)
        {
            AccountSimple simple = new AccountSimple
            {
                account_id = data.account_id,
                avatar = data.avatar,
                display_name = data.display_name,
                handle = data.handle
            };
            return simple;
        }

        /// <summary>
        /// Writes the tag ids into thread.tags as one comma-joined string, replacing any earlier
        /// value. Ids 4 and 9 give "4,9"; an empty list gives "". Nothing happens when either
        /// argument is null.
        /// </summary>
        public static void ApplyTags(this Thread thread, List<TopicTag> tags)
        {
            if (tags != null && thread != null)
            {
                thread.tags = string.Join(",", tags.Select(x => x.topic_tag_id.ToString()).ToArray());
            }
        }

        /// <summary>
        /// Parses the JSON string array in header_args once and stores it in header_args_parsed;
        /// later calls return the stored array without reparsing. When header_args is empty, the
        /// defaultValues from the first call are stored, so later calls get those defaults even if
        /// they pass different ones. A null notification returns defaultValues without storing
        /// anything.
        /// </summary>
        public static string[] GetHeaderArgs(this Notification notification, params string[] defaultValues)
        {
            if (notification != null)
            {
                if (notification.header_args_parsed == null)
                {
                    if (!string.IsNullOrEmpty(notification.header_args))
                    {
                        // JsonConvert throws on malformed JSON, and that exception is not caught
                        // here. The JSON literal null deserializes to null, so the field stays
                        // null and parsing runs again on the next call.
                        notification.header_args_parsed = JsonConvert.DeserializeObject<string[]>(notification.header_args);
                    }
                    else
                    {
                        notification.header_args_parsed = defaultValues;
                    }
                }
                return notification.header_args_parsed;
            }
            return defaultValues;
        }

        /// <summary>
        /// Both name helpers return the localized product name for the token, with the English word
        /// as fallback.
        /// </summary>
        public static string GetLocalizedTalrolioName(this ITalrolioApp talrolioApp)
        {
            return talrolioApp.GetLocalizedText("TalrolioName_Talrolio", "Talrolio");
        }

        public static string GetLocalizedTalrolioNamePlural(this ITalrolioApp talrolioApp)
        {
            return talrolioApp.GetLocalizedText("TalrolioNamePlural_Havens", "Havens");
        }

        /// <summary>
        /// True only when the account is non-null and factions_manager holds an entry with this id.
        /// </summary>
        public static bool IsFactionManager(this AccountInfo account, Guid faction_id)
        {
            var faction = account.GetFactionManager(faction_id);
            return faction != null;
        }

        /// <summary>
        /// Searches only the manager list; GetFactionMember searches only the member list. Each
        /// returns null for a null account or when no entry has the id.
        /// </summary>
        public static FactionPublic GetFactionManager(this AccountInfo account, Guid faction_id)
        {
            if (account != null)
            {
                var faction = account.factions_manager.FirstOrDefault(x => x.faction_id == faction_id);
                return faction;
            }
            return null;
        }

        public static FactionPublic GetFactionMember(this AccountInfo account, Guid faction_id)
        {
            if (account != null)
            {
                var faction = account.factions_member.FirstOrDefault(x => x.faction_id == faction_id);
                return faction;
            }
            return null;
        }

        /// <summary>
        /// Accepts the id as text. An empty or non-GUID string returns null before the account is
        /// used.
        /// </summary>
        public static FactionPublic GetFaction(this AccountInfo account, string faction_id)
        {
            Guid faction_id_guid = Guid.Empty;
            if (!string.IsNullOrEmpty(faction_id) && Guid.TryParse(faction_id, out faction_id_guid))
            {
                return account.GetFaction(faction_id_guid);
            }
            return null;
        }

        /// <summary>
        /// Searches the member list first and the manager list only on a miss. So when both lists
        /// hold the id, the member entry is returned.
        /// </summary>
        public static FactionPublic GetFaction(this AccountInfo account, Guid faction_id)
        {
            if (account != null)
            {
                var faction = account.factions_member.FirstOrDefault(x => x.faction_id == faction_id);
                if (faction == null)
                {
                    faction = account.factions_manager.FirstOrDefault(x => x.faction_id == faction_id);
                }
                return faction;
            }
            return null;
        }

        /// <summary>
        /// Builds a calendar-style unique id: the assignment id followed by a fixed domain suffix.
        /// A null assignment gives an empty string, not null. The Occasion overload does the same
        /// with occasion_id.
        /// </summary>
        public static string GetUID(this Assignment assignment)
        {
            if (assignment != null)
            {
                return string.Format("{0}@events.example", assignment.assignment_id);
            }
            return string.Empty;
        }

        public static string GetUID(this Occasion occasion)
        {
            if (occasion != null)
            {
                return string.Format("{0}@events.example", occasion.occasion_id);
            }
            return string.Empty;
        }

        /// <summary>
        /// Determines whether this instance is prefilled.
        /// </summary>
        /// <returns><c>true</c> if this instance is prefilled; otherwise, <c>false</c>.</returns>
        /// <param name="item">Item.</param>
        public static bool IsReadOnly(this FormSection item)
        {
            // True only when every object on the path is present, config.prefill is set, and the
            // question is not currently marked ui_is_prefilling. Any null along the path returns
            // false.
            if (item != null && item.question != null && !item.question.ui_is_prefilling && item.question.config != null && item.question.config.prefill)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// False only for a non-null conversation with a null or empty receipts list. Any receipt
        /// makes it true, and a null conversation also returns true.
        /// </summary>
        public static bool HasRead(this Conversation conversation)
        {
            if (conversation != null)
            {
                if (conversation.receipts == null || conversation.receipts.Count == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// GetTarget()
        /// </summary>
        /// <returns>The target.</returns>
        /// <param name="bulletin">Bulletin.</param>
        public static string GetTarget(this Bulletin bulletin)
        {
            // Picks a localized format for the bulletin's scope and fills {0} with target_name.
            // The format starts as "{0}", so a scope without a case shows target_name alone. The
            // Account and Faction fallbacks have no placeholder, so target_name is dropped there:
            // Account gives "only me" whatever the target is.
            if (bulletin != null)
            {
                string fmt = "{0}";
                switch (bulletin.scope)
                {
                    case BulletinScope.Principal:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeStudentTitle, "{0}");
                        break;
                    case BulletinScope.Occasion:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeParticipantTitle, "{0}");
                        break;
                    case BulletinScope.Project:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeProjectTitle, "{0}");
                        break;
                    case BulletinScope.Account:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeOnlyMeTitle, "only me");
                        break;
                    case BulletinScope.AdhocAccount:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeOnlyThemTitle, "{0}");
                        break;
                    case BulletinScope.Faction:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeEveryoneTitle, "everyone");
                        break;
                    case BulletinScope.Term:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeCohortTitle, "{0}");
                        break;
                    case BulletinScope.Group:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeGroupTitle, "{0}");
                        break;
                }
                // Example: scope Project with the fallback "{0}" and target_name "Robotics" gives
                // "Robotics". A localized text with extra placeholders or stray braces makes
                // string.Format throw.
                return string.Format(fmt, bulletin.target_name);
            }
            else
            {
                // With no bulletin, the scope is reported as everyone.
                return Container.TalrolioApp.GetLocalizedText(I18NToken.FeedItemScopeEveryoneTitle, "everyone");
            }
        }

        /// <summary>
        /// GetTarget()
        /// </summary>
        public static string GetTarget(this FeedItem feedItem)
        {
            // Same pattern as the bulletin overload, with FeedItemScope values mapped onto mostly
            // the same bulletin tokens. Faction uses the feed item "public" token, and Subscriber
            // uses the bulletin "everyone" token.
            if (feedItem != null)
            {
                string fmt = "{0}";
                switch (feedItem.scope)
                {
                    case FeedItemScope.Principal:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeStudentTitle, "{0}");
                        break;
                    case FeedItemScope.Participant:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeParticipantTitle, "{0}");
                        break;
                    case FeedItemScope.Project:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeProjectTitle, "{0}");
                        break;
                    case FeedItemScope.Account:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeOnlyMeTitle, "only me");
                        break;
                    case FeedItemScope.OnlyThem:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeOnlyThemTitle, "{0}");
                        break;
                    case FeedItemScope.Faction:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.FeedItemScopePublicTitle, "everyone");
                        break;
                    case FeedItemScope.Subscriber:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeEveryoneTitle, "everyone");
                        break;
                    case FeedItemScope.Follower:
                        fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.BulletinScopeCohortTitle, "{0}");
                        break;
                }
                return string.Format(fmt, feedItem.target_name);
            }
            else
            {
                return Container.TalrolioApp.GetLocalizedText(I18NToken.FeedItemScopeEveryoneTitle, "everyone");
            }
        }

        /// <summary>
        /// Builds a relation line for an account from its ui_text, using the faction's own words
        /// for organization, manager, term and terms. Without a faction it uses "school",
        /// "teacher", "class" and "classes". A non-null faction must have a non-null naming.
        /// </summary>
        public static string GetDescription(this AccountSimple account, FactionPublic faction)
        {
            string result = "";
            string org = faction != null ? faction.naming.organization : "school";
            string gal = faction != null ? faction.naming.manager : "teacher";
            string term = faction != null ? faction.naming.term : "class";
            string terms = faction != null ? faction.naming.terms : "classes";
            // Each case first fills the faction word into the localized text. The final
            // string.Format then fills ui_param into any {0} that is still left. Example: ui_text
            // "principal" with no faction gives "in the same class". An unknown ui_text with no
            // faction gives "in one of your classes".
            switch (account.ui_text)
            {
                case "reader":
                    result = string.Format(Container.TalrolioApp.GetLocalizedText(I18NToken.UITextParentRelationWard, "assistant or {0}"), gal);
                    break;
                case "leader":
                    result = string.Format(Container.TalrolioApp.GetLocalizedText(I18NToken.UITextPrincipalTitleLeader, "staff or {0}"), gal);
                    break;
                case "organizer":
                    result = string.Format(Container.TalrolioApp.GetLocalizedText(I18NToken.UITextPrincipalTitleLeader, "staff or {0}"), gal);
                    break;
                case "faction":
                    result = string.Format(Container.TalrolioApp.GetLocalizedText(I18NToken.UITextPrincipalTitleFaction, "member of the {0}"), org);
                    break;
                case "delegate":
                    // This text is not formatted here, so its {0} is filled with ui_param by the
                    // final Format.
                    result = Container.TalrolioApp.GetLocalizedText(I18NToken.UITextParentRelationDelegate, "associated with {0}");
                    break;
                case "principal":
                    result = string.Format(Container.TalrolioApp.GetLocalizedText(I18NToken.UITextHelperRelationPrincipal, "in the same {0}"), term);
                    break;
                case "principal_as_delegate":
                    // This result is the ui_param text, which then goes through the final Format
                    // with ui_param once more.
                    result = string.Format("{0}", account.ui_param);
                    break;
                default:
                    result = string.Format(Container.TalrolioApp.GetLocalizedText(I18NToken.UITextPrincipalTitleDefault, "in one of your {0}"), terms);
                    break;
            }
            return string.Format(result, account.ui_param);
        }

        /// <summary>
        /// Is the bulletin targeted at a audience that is more specific that group-wide?
        /// </summary>
        /// <returns><c>true</c> if the specified bulletin is targeted; otherwise, <c>false</c>.</returns>
        /// <param name="bulletin">Bulletin.</param>
        public static bool IsTargeted(this Bulletin bulletin)
        {
            // A null bulletin counts as not targeted. Any one of the seven nullable ids having a
            // value makes it targeted.
            if (bulletin == null)
            {
                return false;
            }
            return bulletin.principal_id.HasValue ||
                bulletin.account_id.HasValue ||
                bulletin.member_id.HasValue ||
                bulletin.participant_id.HasValue ||
                bulletin.project_id.HasValue ||
                bulletin.group_id.HasValue ||
                bulletin.term_id.HasValue;
        }

        /// <summary>
        /// Is the item targeted at a audience that is more specific that group-wide?
        /// </summary>
        /// <returns><c>true</c> if the specified item is targeted; otherwise, <c>false</c>.</returns>
        /// <param name="item">Item.</param>
        public static bool IsTargeted(this FeedItem item)
        {
            // Checks six ids. Unlike the Bulletin and Form overloads it does not look at term_id,
            // so a feed item with only term_id set returns false.
            if (item == null)
            {
                return false;
            }
            return item.principal_id.HasValue ||
                item.account_id.HasValue ||
                item.member_id.HasValue ||
                item.participant_id.HasValue ||
                item.project_id.HasValue ||
                item.group_id.HasValue;
        }

        /// <summary>
        /// Is the item targeted at a audience that is more specific that group-wide?
        /// </summary>
        /// <returns><c>true</c> if the specified item is targeted; otherwise, <c>false</c>.</returns>
        /// <param name="item">Item.</param>
        public static bool IsTargeted(this Form item)
        {
            if (item == null)
            {
                return false;
            }
            return item.principal_id.HasValue ||
                item.account_id.HasValue ||
                item.member_id.HasValue ||
                item.participant_id.HasValue ||
                item.project_id.HasValue ||
                item.group_id.HasValue ||
                item.term_id.HasValue;
        }

        public static string GetHandleAndName(this Post post)
        {
            if (string.IsNullOrEmpty(post.account_handle))
            {
                return post.account_name;
            }
            return string.Format("{0} (@{1})", post.account_name, post.account_handle);
        }

        /// <summary>
        /// Splits the comma-separated mentions once, drops empty pieces, sorts them, and stores the
        /// array in mention_list for later calls. "b,,a" gives ["a", "b"]. Pieces are not trimmed,
        /// so "a, b" keeps " b" with its leading space. Null input or empty mentions give an empty
        /// array, never null. The five overloads below repeat this logic for their own types.
        /// </summary>
        public static string[] GetMentions(this ProgramRemarkReply reply)
        {
            if (reply != null)
            {
                if (reply.mention_list == null)
                {
                    if (!string.IsNullOrEmpty(reply.mentions))
                    {
                        reply.mention_list = reply.mentions.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .OrderBy(x => x)
                            .ToArray();
                    }
                    else
                    {
                        reply.mention_list = new string[] { };
                    }
                }
                return reply.mention_list;
            }
            return new string[] { };
        }

        public static string[] GetMentions(this ProgramRemark remark)
        {
            if (remark != null)
            {
                if (remark.mention_list == null)
                {
                    if (!string.IsNullOrEmpty(remark.mentions))
                    {
                        remark.mention_list = remark.mentions.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .OrderBy(x => x)
                            .ToArray();
                    }
                    else
                    {
                        remark.mention_list = new string[] { };
                    }
                }
                return remark.mention_list;
            }
            return new string[] { };
        }

        public static string[] GetMentions(this OccasionRemarkReply reply)
        {
            if (reply != null)
            {
                if (reply.mention_list == null)
                {
                    if (!string.IsNullOrEmpty(reply.mentions))
                    {
                        reply.mention_list = reply.mentions.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .OrderBy(x => x)
                            .ToArray();
                    }
                    else
                    {
                        reply.mention_list = new string[] { };
                    }
                }
                return reply.mention_list;
            }
            return new string[] { };
        }

        public static string[] GetMentions(this OccasionRemark remark)
        {
            if (remark != null)
            {
                if (remark.mention_list == null)
                {
                    if (!string.IsNullOrEmpty(remark.mentions))
                    {
                        remark.mention_list = remark.mentions.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .OrderBy(x => x)
                            .ToArray();
                    }
                    else
                    {
                        remark.mention_list = new string[] { };
                    }
                }
                return remark.mention_list;
            }
            return new string[] { };
        }

        public static string[] GetMentions(this Remark remark)
        {
            if (remark != null)
            {
                if (remark.mention_list == null)
                {
                    if (!string.IsNullOrEmpty(remark.mentions))
                    {
                        remark.mention_list = remark.mentions.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .OrderBy(x => x)
                            .ToArray();
                    }
                    else
                    {
                        remark.mention_list = new string[] { };
                    }
                }
                return remark.mention_list;
            }
            return new string[] { };
        }

        public static string[] GetMentions(this Comment comment)
        {
            if (comment != null)
            {
                if (comment.mention_list == null)
                {
                    if (!string.IsNullOrEmpty(comment.mentions))
                    {
                        comment.mention_list = comment.mentions.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .OrderBy(x => x)
                            .ToArray();
                    }
                    else
                    {
                        comment.mention_list = new string[] { };
                    }
                }
                return comment.mention_list;
            }
            return new string[] { };
        }

        /// <summary>
        /// True when the asset exists and has a non-empty medium URL. The small, medium and getter
        /// helpers below follow the same rule; the getters return "" rather than null when the URL
        /// is missing.
        /// </summary>
        public static bool HasImageMedium(this AssetInfo asset)
        {
            if (asset != null && !string.IsNullOrEmpty(asset.url_medium))
            {
                return true;
            }
            return false;
        }

        public static bool HasImageSmall(this AssetInfo asset)
        {
            if (asset != null && !string.IsNullOrEmpty(asset.url_small))
            {
                return true;
            }
            return false;
        }

        public static string GetImageSmall(this AssetInfo asset)
        {
            if (asset != null && !string.IsNullOrEmpty(asset.url_small))
            {
                return asset.url_small;
            }
            return string.Empty;
        }

        public static string GetImageMedium(this AssetInfo asset)
        {
            if (asset != null && !string.IsNullOrEmpty(asset.url_medium))
            {
                return asset.url_medium;
            }
            return string.Empty;
        }

        /// <summary>
        /// Computes the item's status text once, stores it under the "status" tag, and returns the
        /// stored text on later calls. So later changes to signers or status are not picked up by
        /// this method. Passing a different textYou on a later call has no effect either.
        /// </summary>
        public static string GetStatusText(this SeatPackageItem item, string textYou, List<Guid> self_member_ids)
        {
            return CoreUtility.ExecuteFunction("GetStatusText",
() =>
{
    // A signed item, or one with no signers list, shows status_name alone. Otherwise the signers
    // are listed as "name: status", and any signer whose member_id is in self_member_ids is named
    // with textYou.
    if (!item.TagExists("status"))
    {
        string str = item.status_name;
        if (item.status != SignStatus.Signed)
        {
            if (item.signers != null)
            {
                str = "";
                foreach (var signer in item.signers)
                {
                    var display_name = signer.account_display_name;
                    if (self_member_ids.Contains(signer.member_id))
                    {
                        display_name = textYou;
                    }
                    str += string.Format("{0}: {1}, ", display_name, signer.status_name);
                }
                // Removes the trailing ", " left by the loop. Two signers give "You: Signed,
                // Coach: Pending"; an empty signers list gives "".
                str = str.Trim().TrimEnd(',');
            }
        }
        item.TagSet("status", str);
        return str;
    }
    else
    {
        return item.TagGet("status", "");
    }
}, null, false);
        }

        /// <summary>
        /// Turns a document history entry into localized text. It lowercases the description,
        /// strips the known English prefix for the event type, and puts the remaining name into the
        /// localized format. Example: EMAIL_VIEWED with "Document viewed by Front Office" gives
        /// "Viewed by front office".
        /// </summary>
        public static string GetDescription(this DocumentHistory data)
        {
            string fmt = "{0}";
            string name = string.Format("{0}", data.description);
            // An unknown event type keeps the description unchanged, with its original casing,
            // under the "{0}" format. The prefix is only stripped when the lowercased text
            // contains it exactly.
            switch (data.event_type)
            {
                case "SIGNATURE_REQUESTED":
                    name = name.ToLower().Replace("sent out for signature to ", "");
                    fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.DocumentHistorySignatureRequestFmt, "Sent out for signature to {0}");
                    break;
                case "CREATED":
                    name = name.ToLower().Replace("document created by ", "");
                    fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.DocumentHistoryCreatedFmt, "Created by {0}");
                    break;
                case "ESIGNED":
                    name = name.ToLower().Replace("document e-signed by ", "");
                    fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.DocumentHistoryDocumentESignedFmt, "E-signed by {0}");
                    break;
                case "EMAIL_BOUNCED":
                    name = name.ToLower().Replace("email bounced and was not delivered to ", "");
                    fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.DocumentHistoryEmailBouncedFmt, "Email bounced and was not delivered to {0}");
                    break;
                case "EMAIL_VIEWED":
                    name = name.ToLower().Replace("document viewed by ", "");
                    fmt = Container.TalrolioApp.GetLocalizedText(I18NToken.DocumentHistoryViewedDocumentFmt, "Viewed by {0}");
                    break;
            }
            return string.Format(fmt, name);
        }

        /// <summary>
        /// Fills ofCompletedFormat with the signed count as {0} and the item total as {1}. With 2
        /// of 5 signed, "{0} of {1} completed" gives "2 of 5 completed". The text is stored under
        /// the "status" tag after the first call.
        /// </summary>
        public static string GetStatusText(this SeatPackage data, string ofCompletedFormat)
        {
            return CoreUtility.ExecuteFunction("GetStatusForItem",
() =>
{
    if (!data.TagExists("status"))
    {
        // Calls GetSignedCount, so its own stored "signed" tag is also created or reused here.
        var signed = GetSignedCount(data);
        var str = string.Format(ofCompletedFormat, signed, data.items.Count);
        data.TagSet("status", str);
        return str;
    }
    else
    {
        return data.TagGet("status", "");
    }
}, null, false);
        }

        /// <summary>
        /// Chooses a gutter color from signing progress, computed fresh on each call. A complete
        /// package stays transparent white.
        /// </summary>
        public static string GetGutterColor(this SeatPackage data)
        {
            return CoreUtility.ExecuteFunction("GetGutterColor",
                () =>
                {
                    string gutterColor = CoreAssumptions.COLOR_TransparentWhite;
                    if (!data.complete)
                    {
                        // If nothing is signed, the gutter is red only when a due date exists and
                        // is already past in UTC; otherwise it stays transparent white. If some
                        // items are signed the gutter is yellow, and if all are signed it is
                        // green. Example: 3 of 5 signed gives yellow.
                        var signed = data.GetSignedCount();
                        if (signed == 0)
                        {
                            if (data.duedate_utc.HasValue && data.duedate_utc.Value < DateTime.UtcNow)
                            {
                                gutterColor = CoreAssumptions.COLOR_GutterRed;
                            }
                        }
                        else if (signed < data.items.Count)
                        {
                            gutterColor = CoreAssumptions.COLOR_GutterYellow;
                        }
                        else if (signed == data.items.Count)
                        {
                            gutterColor = CoreAssumptions.COLOR_GutterGreen;
                        }
                    }
                    return gutterColor;
                }, null, false);
        }

        /// <summary>
        /// Counts items whose status is Signed and stores the count as text under the "signed" tag.
        /// Later calls read it back with TagGetAsInt, with 0 as the fallback. Once stored, the
        /// count does not follow later status changes through this method.
        /// </summary>
        public static int GetSignedCount(this SeatPackage data)
        {
            return CoreUtility.ExecuteFunction("GetSignedCount",
() =>
{
    int signed = 0;
    if (!data.TagExists("signed"))
    {
        signed = 0;
        foreach (var item in data.items)
        {
            if (item.status == SignStatus.Signed)
            {
                signed++;
            }
        }
        data.TagSet("signed", signed.ToString());
    }
    else
    {
        signed = data.TagGetAsInt("signed", signed);
    }
    return signed;
}, null, false);
        }

        /// <summary>
        /// Chooses the checker for the question's config.kind, passing the question's own optional
        /// flag. It then stores the returned message, and ui_show_required is true exactly when
        /// that message is non-empty. Kinds without a case leave the message empty.
        /// </summary>
        public static void Validate(this FormQuestion formQuestion, ITalrolioApp talrolioApp)
        {
            try
            {
                var validate = string.Empty;
                switch (formQuestion.config.kind)
                {
                    case FormOptionKind.Text:
                        validate = formQuestion.ValidateText(formQuestion.optional, talrolioApp);
                        break;
                    case FormOptionKind.MultipleChoice:
                        validate = formQuestion.ValidateCheckBox(formQuestion.optional, talrolioApp);
                        break;
                    case FormOptionKind.SingleChoice:
                        validate = formQuestion.ValidateRadio(formQuestion.optional, talrolioApp);
                        break;
                    case FormOptionKind.Number:
                        validate = formQuestion.ValidateNumber(formQuestion.optional, talrolioApp);
                        break;
                    case FormOptionKind.Date:
                        validate = formQuestion.ValidateDateTime(formQuestion.optional, talrolioApp);
                        break;
                    case FormOptionKind.Email:
                        validate = formQuestion.ValidateEmail(formQuestion.optional, talrolioApp);
                        break;
                    case FormOptionKind.PhotoUpload:
                        validate = formQuestion.ValidatePhoto(formQuestion.optional, talrolioApp);
                        break;
                    default:
                        break;
                }
                formQuestion.ui_validation_message = validate;
                formQuestion.ui_show_required = !string.IsNullOrEmpty(formQuestion.ui_validation_message);
            }
            catch
            {
                formQuestion.ui_show_required = false;
                formQuestion.ui_validation_message = "";
            }
        }

        /// <summary>
        /// Returns the date message when a required answer is missing or does not parse with
        /// DateTime.TryParse. It also returns it, even for optional questions, when the parsed
        /// value equals default(DateTime), the DateTime minimum.
        /// </summary>
        public static string ValidateDateTime(this FormQuestion formQuestion, bool optional, ITalrolioApp talrolioApp)
        {
            DateTime? date = null;
            DateTime value;
            if (!string.IsNullOrEmpty(formQuestion.answer.response_raw))
            {
                if (DateTime.TryParse(formQuestion.answer.response_raw, out value))
                {
                    date = value;
                }
            }
            if (!optional && !date.HasValue)
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageDateNeeded, "You must select a valid date");
            }
            else if (date.HasValue && date.Value == default(DateTime))
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageDateNeeded, "You must select a valid date");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Fails when more than one option is selected. Otherwise the checkbox rules apply: at
        /// least one selection when required, and text for any selected "other" option.
        /// </summary>
        public static string ValidateRadio(this FormQuestion formQuestion, bool optional, ITalrolioApp talrolioApp)
        {
            var list = formQuestion.config.options.Where(x => x.ui_selected).ToList();
            if (list.Count > 1)
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageRadioOneAnswerNeeded, "You can only choose only one answer");
            }
            else
            {
                return formQuestion.ValidateCheckBox(optional, talrolioApp);
            }
        }

        /// <summary>
        /// Only selected options are checked. A selected option flagged ui_other with an empty
        /// value fails, even on an optional question. Unselected "other" options are ignored.
        /// </summary>
        public static string ValidateCheckBox(this FormQuestion formQuestion, bool optional, ITalrolioApp talrolioApp)
        {
            var Anser = formQuestion.config.options.Where(x => x.ui_selected).ToList();
            if (!optional && Anser.Count == 0)
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageAnswerNeeded, "You must provide an answer");
            }
            else
            {
                var other = Anser.Where(x => x.ui_other).ToList();
                foreach (var item in other)
                {
                    if (string.IsNullOrEmpty(item.value))
                    {
                        return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageRadioOtherValueNeeded, "You must provide an other value");
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Whitespace-only text counts as missing. An optional question always passes.
        /// </summary>
        public static string ValidateText(this FormQuestion formQuestion, bool optional, ITalrolioApp talrolioApp)
        {
            if (!optional && string.IsNullOrWhiteSpace(formQuestion.answer.response_raw))
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageAnswerNeeded, "You must provide an answer");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// An empty answer passes only when optional. A non-blank answer must also pass
        /// Utility.IsValidNumber, whether or not the question is optional.
        /// </summary>
        public static string ValidateNumber(this FormQuestion formQuestion, bool optional, ITalrolioApp talrolioApp)
        {
            if (!optional && string.IsNullOrWhiteSpace(formQuestion.answer.response_raw))
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageAnswerNeeded, "You must provide an answer");
            }
            else if (!string.IsNullOrWhiteSpace(formQuestion.answer.response_raw) && !Utility.IsValidNumber(formQuestion.answer.response_raw))
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageNumberInvalid, "Answer must be a valid number");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same two-step rule as numbers, with the link checked by Utility.IsValidUrl.
        /// </summary>
        public static string ValidateUrl(this FormQuestion formQuestion, bool optional, ITalrolioApp talrolioApp)
        {
            if (!optional && string.IsNullOrWhiteSpace(formQuestion.answer.response_raw))
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageAnswerNeeded, "You must provide an answer");
            }
            else if (!string.IsNullOrWhiteSpace(formQuestion.answer.response_raw) && !Utility.IsValidUrl(formQuestion.answer.response_raw))
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageUrlInvalid, "Answer must be a valid web link");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// On success this overwrites response_raw with the normalized address produced by
        /// Utility.IsValidEmail. So validating also changes the stored answer.
        /// </summary>
        public static string ValidateEmail(this FormQuestion formQuestion, bool optional, ITalrolioApp talrolioApp)
        {
            if (!optional && string.IsNullOrWhiteSpace(formQuestion.answer.response_raw))
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageAnswerNeeded, "You must provide an answer");
            }

            if (!string.IsNullOrWhiteSpace(formQuestion.answer.response_raw))
            {
                var normal = string.Empty;
                if (!Utility.IsValidEmail(formQuestion.answer.response_raw, ref normal))
                {
                    return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageEmailInvalid, "Answer must be a valid email");
                }
                formQuestion.answer.response_raw = normal;
            }

            return string.Empty;
        }

        /// <summary>
        /// Only checks that a value is present; the content of response_raw is not inspected.
        /// </summary>
        public static string ValidatePhoto(this FormQuestion formQuestion, bool optional, ITalrolioApp talrolioApp)
        {
            if (!optional && string.IsNullOrWhiteSpace(formQuestion.answer.response_raw))
            {
                return talrolioApp.GetLocalizedText(I18NToken.ValidationMessageAnswerNeeded, "You must provide an answer");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Validates the response and sets the validation message.
        /// </summary>
        /// <param name="stepMeta">Step.</param>
        public static void ValidateResponse(this StepMeta stepMeta, ITalrolioApp talrolioApp)
        {
            try
            {
                var validate = string.Empty;
                switch (stepMeta.response_kind)
                {
                    case StepResponseKind.None:
                        break;
                    case StepResponseKind.Text:
                        if (stepMeta.required && string.IsNullOrWhiteSpace(stepMeta.response_data.response_raw))
                        {
                            validate = talrolioApp.GetLocalizedText(I18NToken.ValidationMessageAnswerNeeded, "You must provide an answer");
                        }
                        break;
                    case StepResponseKind.Numeric:
                        if (stepMeta.required && string.IsNullOrWhiteSpace(stepMeta.response_data.response_raw))
                        {
                            validate = talrolioApp.GetLocalizedText(I18NToken.ValidationMessageAnswerNeeded, "You must provide an answer");
                        }
                        // This cannot override the required message, because it only runs on
                        // non-blank input and that message only comes from blank input.
                        if (!string.IsNullOrWhiteSpace(stepMeta.response_data.response_raw) && !Utility.IsValidNumber(stepMeta.response_data.response_raw))
                        {
                            validate = talrolioApp.GetLocalizedText(I18NToken.ValidationMessageNumberInvalid, "Answer must be a valid number");
                        }
                        break;
                    case StepResponseKind.ChooseOne:
                        break;
                    case StepResponseKind.ChooseMany:
                        break;
                    default:
                        break;
                }
                stepMeta.ui_validation_message = validate;
                stepMeta.ui_show_required = !string.IsNullOrEmpty(stepMeta.ui_validation_message);
            }
            catch
            {
                stepMeta.ui_show_required = false;
                stepMeta.ui_validation_message = "";
            }
        }
    }
}
