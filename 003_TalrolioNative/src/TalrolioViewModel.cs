/*
 * Drives a faction's main screen. It turns the faction's configuration into two six-slot footer
 * tab maps, one for engage and one for staff, tracks which mode and tab are showing, and feeds a
 * paged list of feed items queried as recent, popular or saved. The constructor fills in missing
 * config and normalises the tab lists through UpgradeTabConfig unless expanded view is on. It then
 * builds both maps through InitializeFooterTabs and GenerateConfigForContent and opens the
 * real-time connection. Mode, FocusedMode and the current tabs are shared state: the Set… methods
 * change them before asking the view to render. Data arrives through the base class's refresh and
 * paging hooks, whose callbacks here may move the faction's browse read marker forward.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.Threading.Tasks;

using Talrolio.Native.Caching;
using Talrolio.Native.Services;
using Talrolio.Native.Services.MediaUploader;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.Native
{
    public partial class TalrolioViewModel : BaseDataListViewModel<FeedItem, ITalrolioView>
    {
        /// <summary>
        /// The two top-level modes of the screen. Mode holds the one being rendered, and
        /// FocusedMode holds the one whose tab was touched last. Values start at 1, so
        /// default(DisplayMode), which is 0, matches neither.
        /// </summary>
        public enum DisplayMode
        {
            Engage = 1,
            Staff = 2
        }

        /// <summary>
        /// Slot indexes in a footer tab map. The values 0 to 5 line up with the integer counter
        /// that InitializeFooterTabs casts, so One is the first slot and Six the last.
        /// </summary>
        public enum TabPosition
        {
            One = 0,
            Two = 1,
            Three = 2,
            Four = 3,
            Five = 4,
            Six = 5
        }

        /// <summary>
        /// Chooses the feed query. PerformRefreshData and PerformGetMoreData switch on it, and
        /// Recent is handled by their default branch. The value's name string also serves as
        /// RefreshParameter and as the analytics value in SetFilter.
        /// </summary>
        public enum BrowseFilter
        {
            Recent,
            Popular,
            Favorites
        }

        /// <summary>
        /// One footer slot as handed to the view: its position, colour, label, icon glyph and the
        /// content it opens. Real slots come from GenerateConfigForContent, and padding slots come
        /// from InitializeFooterTabs.
        /// </summary>
        public class TabConfig
        {
            public TabPosition Position { get; set; }
            public string ?Color { get; set; }
            public string ?Text { get; set; }
            public string ?Icon { get; set; }
            public UIContentType Content { get; set; }
            /// <summary>
            /// True only on the padding slots. These carry Groups content and empty text, so the
            /// view has to check this flag, not Content, to tell a real Groups tab from filler.
            /// </summary>
            public bool Hidden { get; set; }
        }

        /// <summary>
        /// Order matters here. Config must be non-null before anything reads it, and the tab lists
        /// must be normalised before InitializeFooterTabs turns them into maps. isPrimary is passed
        /// unchanged to the real-time connection, which is opened last.
        /// </summary>
        public TalrolioViewModel(ITalrolioView view, FactionPublic faction, bool isPrimary) : base(view, "TalrolioViewModel")
        {
            this.MediaViewModel = new MediaViewModel(view);
            this.Faction = faction;
            // Worked out once here from the current account and the faction id; nothing in this
            // class recomputes it.
            this.IsManager = TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);
            this.Filter = BrowseFilter.Recent;

            // A faction with no config gets an empty one. Every later Faction.config read in this
            // class, such as the text getters and the tab building, depends on it being present.
            if (this.Faction.config == null)
            {
                this.Faction.config = new FactionConfig();
            }

            // In expanded view the tab lists are used exactly as supplied, with no normalising
            // pass, and the full header is shown.
            if (this.Faction.config.expanded_view)
            {
                this.MiniHeader = false;
            }
            else
            {
                // In compact layout the tab logo is turned off by writing to the faction's config
                // itself, not to a local copy. UpgradeTabConfig then rewrites the tab lists in the
                // same config.
                this.Faction.config.enable_tab_logo = false;

                this.MiniHeader = true;
                // Must run before InitializeFooterTabs below, which reads engage_tabs and
                // staff_tabs directly.
                this.UpgradeTabConfig();
            }

            // Every instance starts in Engage with focus on Engage. Start later re-applies this
            // through SetDisplayMode so the view actually renders it.
            this.Mode = DisplayMode.Engage;
            this.FocusedMode = this.Mode;
            // Builds both tab maps and points CurrentEngageTab and CurrentStaffTab at slot One.
            this.InitializeFooterTabs();

            // The real-time connection for this faction's id and server is requested only after
            // all local state is in place.
            TalrolioApp.RealTime.EnsureConnectionBegin(this.Faction.faction_id, this.Faction.server, isPrimary);
        }

        #region Text

        /// <summary>
        /// Each Text_ getter looks up the localized string on every read, with the given English as
        /// the fallback. Nothing is cached, so a language change shows on the next read.
        /// </summary>
        public string Text_AddPhoto { get { return TalrolioApp.GetLocalizedText(I18NToken.PhotoAdd, "add photo"); } }
        public string Text_AddVideo { get { return TalrolioApp.GetLocalizedText(I18NToken.VideoAdd, "add video"); } }
        public string Text_AddText { get { return TalrolioApp.GetLocalizedText(I18NToken.TextAdd, "add text"); } }
        public string Text_MustPostInGroup { get { return TalrolioApp.GetLocalizedText(I18NToken.MustPostInGroup, "You must select a group to post."); } }
        public string Text_OnlyTextPosts { get { return TalrolioApp.GetLocalizedText(I18NToken.PostTextOnly, "Only Text Posts"); } }
        /// <summary>
        /// A non-empty menu_docs_text is passed as both the lookup key and the fallback. A faction
        /// label with no translation therefore shows exactly as typed. Otherwise the built-in Docs
        /// token is used. The footer getters below follow the same two-step rule.
        /// </summary>
        public string Text_TabFooter_Docs
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_docs_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_docs_text, Faction.config.menu_docs_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Tab_Docs, "Docs");
            }
        }

        /// <summary>
        /// The fallback is the faction's own naming for forms, not a fixed English word, so the
        /// default label follows each faction's vocabulary.
        /// </summary>
        public string Text_TabFooter_Forms
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_forms_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_forms_text, Faction.config.menu_forms_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Term_Forms, Faction.naming.forms);
            }
        }

        public string Text_TabFooter_More { get { return TalrolioApp.GetLocalizedText(I18NToken.Tab_More, "More"); } }

        /// <summary>
        /// Reads menu_browse_text, the same key Text_Browse uses, so one setting renames both this
        /// tab and the browse header, though only this getter localizes it.
        /// </summary>
        public string Text_TabFooter_Social
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_browse_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_browse_text, Faction.config.menu_browse_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Tab_Social, "Social");
            }
        }

        /// <summary>
        /// Unlike the other built-in tabs, the English fallback here, "Alerts", differs from the
        /// token's name.
        /// </summary>
        public string Text_TabFooter_Notifications
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_notifications_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_notifications_text, Faction.config.menu_notifications_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Tab_Notifications, "Alerts");
            }
        }

        public string Text_TabFooter_Groups
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_groups_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_groups_text, Faction.config.menu_groups_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Tab_Groups, "Groups");
            }
        }

        /// <summary>
        /// Like Forms, this falls back to the faction's naming for occasions when no menu text is
        /// set.
        /// </summary>
        public string Text_TabFooter_Occasions
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_occasions_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_occasions_text, Faction.config.menu_occasions_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Term_Occasions, Faction.naming.occasions);
            }
        }

        public string Text_TabFooter_Rewards
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_rewards_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_rewards_text, Faction.config.menu_rewards_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Tab_Rewards, "Rewards");
            }
        }

        /// <summary>
        /// Programs and, below, Convos, Bulletins and Forum also fall back to the matching
        /// Faction.naming entry instead of a fixed English word.
        /// </summary>
        public string Text_TabFooter_Programs
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_programs_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_programs_text, Faction.config.menu_programs_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Tab_Programs, Faction.naming.programs);
            }
        }

        public string Text_TabFooter_Convos
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_convos_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_convos_text, Faction.config.menu_convos_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Tab_Conversations, Faction.naming.conversations);
            }
        }

        /// <summary>
        /// Uses a three-step fallback: menu_staff_text first, then menu_home_text, then the
        /// built-in Directory token. For example, an empty staff text and a home text of "Team"
        /// give "Team", or its translation if one exists.
        /// </summary>
        public string Text_TabFooterStaff_Directory
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_staff_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_staff_text, Faction.config.menu_staff_text);
                }

                if (!string.IsNullOrEmpty(Faction.config.menu_home_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_home_text, Faction.config.menu_home_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Tab_Directory, "Directory");
            }
        }

        public string Text_TabFooter_Bulletins
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_bulletins_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_bulletins_text, Faction.config.menu_bulletins_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Term_Bulletins, Faction.naming.bulletins);
            }
        }

        public string Text_TabFooter_Forum
        {
            get
            {
                if (!string.IsNullOrEmpty(Faction.config.menu_forum_text))
                {
                    return TalrolioApp.GetLocalizedText(Faction.config.menu_forum_text, Faction.config.menu_forum_text);
                }

                return TalrolioApp.GetLocalizedText(I18NToken.Term_Forum, Faction.naming.forum);
            }
        }

        /// <summary>
        /// The localized template is expected to carry a {0} slot, which string.Format fills with
        /// the faction's term. A template without the slot simply leaves the term out.
        /// </summary>
        public string Text_MustSelectTerm
        {
            get
            {
                string s = TalrolioApp.GetLocalizedText(I18NToken.TermMustSelect, "You must select a {0}");
                return string.Format(s, Faction.naming.term);
            }
        }

        /// <summary>
        /// Plain lower-case labels. Text_ShowRecent, Text_ShowPopular and Text_ShowSaved below are
        /// the longer wordings.
        /// </summary>
        public string Text_Recent
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Recent, "recent");
            }
        }

        public string Text_Popular
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Popular, "popular");
            }
        }

        public string Text_Saved
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Saved, "saved");
            }
        }

        public string Text_ShowRecent
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.ShowRecent, "Show Recent");
            }
        }

        public string Text_ShowPopular
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.ShowPopular, "Show Popular");
            }
        }

        public string Text_ShowSaved
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.ShowSaved, "Show Saved");
            }
        }

        public string Text_Header
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Header, "Welcome");
            }
        }

        /// <summary>
        /// A faction's menu_browse_text replaces the localized word outright and is upper-cased
        /// with ToUpper, which uses the current culture. It never goes through localization. For
        /// example, "community" shows as "COMMUNITY".
        /// </summary>
        public string Text_Browse
        {
            get
            {
                string text = TalrolioApp.GetLocalizedText(I18NToken.BROWSE, "BROWSE");

                if (!string.IsNullOrEmpty(Faction.config.menu_browse_text))
                {
                    text = Faction.config.menu_browse_text.ToUpper();
                }

                return text;
            }
        }

        /// <summary>
        /// Follows the same rule as Text_Browse, using menu_engage_text.
        /// </summary>
        public string Text_Engage
        {
            get
            {
                string text = TalrolioApp.GetLocalizedText(I18NToken.ENGAGE, "ENGAGE");

                if (!string.IsNullOrEmpty(Faction.config.menu_engage_text))
                {
                    text = Faction.config.menu_engage_text.ToUpper();
                }

                return text;
            }
        }

        /// <summary>
        /// Returns an icon glyph, not words. The default is the escaped glyph string given here,
        /// looked up through localization, and a non-empty menu_building_text replaces it
        /// unchanged.
        /// </summary>
        public string Icon_Building
        {
            get
            {
                string text = TalrolioApp.GetLocalizedText(I18NToken.IconTabBuilding, "\uF19C");

                if (!string.IsNullOrEmpty(Faction.config.menu_building_text))
                {
                    text = Faction.config.menu_building_text;
                }

                return text;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// UpgradeTabConfig sets this when either tab list holds More. SetStaffDisplayTab reads it
        /// to decide whether the engage side moves to slot Six. The constructor sets it only on the
        /// compact path, so in expanded view it keeps its default of false unless set from outside.
        /// </summary>
        public bool HasMoreButton { set; get; }

        public bool IsManager { get; set; }

        /// <summary>
        /// A one-shot flag. A forced refresh raises it, and the first data callback lowers it
        /// before clearing notifications, so each forced refresh causes at most one clear from the
        /// callbacks.
        /// </summary>
        public bool ShouldClearNotifications { get; set; }

        /// <summary>
        /// Set once in the constructor as the opposite of expanded_view.
        /// </summary>
        public bool MiniHeader { set; get; }

        public int ImageUploadSize_Width { get { return TalrolioApp.AppConfig.ImageUploadSize_Width; } }

        public int ImageUploadSize_Height { get { return TalrolioApp.AppConfig.ImageUploadSize_Height; } }

        /// <summary>
        /// The scroll and paging thresholds come from app-wide browse dashboard settings, not from
        /// the faction, so every faction pages the same way.
        /// </summary>
        public override int ScrollThresholdCount { get { return TalrolioApp.AppConfig.BrowseDashboard.ScrollThresholdCount; } }

        public override int ScrollThresholdSize { get { return TalrolioApp.AppConfig.BrowseDashboard.ScrollThresholdSize; } }

        /// <summary>
        /// The number of items asked for in each request, both for the first page and for each
        /// later page fetched from a skip offset.
        /// </summary>
        public int PageSize { get { return TalrolioApp.AppConfig.BrowseDashboard.PageSize; } }

        /// <summary>
        /// Only SetDisplayMode changes this within the class. FocusedMode, by contrast, also moves
        /// when a tab is picked in either mode.
        /// </summary>
        public DisplayMode Mode { get; protected set; }

        /// <summary>
        /// The slot last chosen in the engage map. It starts at One, and SetStaffDisplayTab may
        /// move it to Six when there is a More button.
        /// </summary>
        public TabConfig ?CurrentEngageTab { get; protected set; }

        public TabConfig ?CurrentStaffTab { get; protected set; }

        public DisplayMode FocusedMode { get; set; }

        /// <summary>
        /// Both fetch paths and RefreshParameter read this. Change it through SetFilter so the old
        /// data is dropped and the view re-renders.
        /// </summary>
        public BrowseFilter Filter { get; protected set; }

        /// <summary>
        /// Affects only the Recent query. The Popular and Favorites requests ignore it.
        /// </summary>
        public bool TextOnly { get; protected set; }

        public FactionPublic Faction { get; set; }

        public MediaViewModel MediaViewModel { get; set; }

        /// <summary>
        /// After InitializeFooterTabs, every key from One to Six is present, with real tabs first
        /// and hidden padding after them, so a lookup by any TabPosition succeeds.
        /// </summary>
        public Dictionary<TabPosition, TabConfig> ?EngageDisplayMap { get; set; }

        public Dictionary<TabPosition, TabConfig> ?StaffDisplayMap { get; set; }

        #endregion

        #region Base

        /// <summary>
        /// Mode is re-applied with userRequested false. The view renders the starting mode before
        /// base.Start runs, but this path does not move the browse read marker.
        /// </summary>
        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                this.SetDisplayMode(Mode, false);
                base.Start();

                View.SyncUploads();
                View.SyncNotifications(false);

                // The callback returns true only when it wrote a new RecentFactionID. Reopening
                // the faction that is already stored returns false and changes nothing.
                TalrolioApp.ApplyAppPreferences(pref =>
                {
                    if (pref.RecentFactionID != Faction.faction_id)
                    {
                        pref.RecentFactionID = Faction.faction_id;
                        return true;
                    }

                    return false;
                });
            });
        }

        /// <summary>
        /// Runs on every appearance. It refreshes this faction's notification count, re-syncs
        /// uploads and may ask for push permission, showing the faction's display name.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();

                TalrolioApp.UpdateNotificationCountParallel(Faction.faction_id);
                View.SyncUploads();

                // The demo faction, identified by the id in app config, never triggers the push
                // prompt.
                if (Faction.faction_id != TalrolioApp.AppConfig.TalrolioDemoID)
                {
                    Container.ViewPlatform.RegisterForPushNotificationsWithPrePromptIfNeeded(Faction.display_name);
                }
            });
        }

        /// <summary>
        /// Lists this faction's uploads that are not marked as succeeded, matching GroupID against
        /// the faction id as a string. With no uploader it returns an empty list, never null, so
        /// callers can iterate without checking.
        /// </summary>
        public List<UploadRequest> GetActiveUploadRequests()
        {
            return ExecuteFunction(nameof(GetActiveUploadRequests), () =>
            {
                var uploader = Container.MediaUploader();
                if (uploader == null)
                {
                    return new List<UploadRequest>();
                }

                var allRequests = uploader.GetRequests();
                // The != true test keeps any request whose flag is anything other than true, so
                // only the ones marked succeeded drop out.
                var myRequests = allRequests.Where(x => x.GroupID == Faction.faction_id.ToString() && x.Succeeded != true).ToList();

                return myRequests;
            });
        }

        #endregion

        #region Tabs

        /// <summary>
        /// Maps one content type to a footer slot at currentIndex, or returns null when the faction
        /// can't show it. That happens for Documents when document_enabled isn't true, for an
        /// indexed type (Stack_n, Group_n, ForumGroup_n, Topic_n, Entity_n, Map_n) whose list is
        /// too short, and for any type without a case. InitializeFooterTabs skips nulls without
        /// using up a slot.
        /// </summary>
        protected TabConfig ?GenerateConfigForContent(FactionConfig config, UIContentType contentType, 
            int currentIndex)
        {
            return ExecuteFunction(nameof(GenerateConfigForContent), () =>
            {
                switch (contentType)
                {
                    // Built-in content types use a fixed colour, a label from the matching Text_
                    // getter, and the faction's menu icon when it is non-empty, otherwise the
                    // default from Icons.
                    case UIContentType.Directory:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusGreen,
                            Content = UIContentType.Directory,
                            Text = Text_TabFooterStaff_Directory,
                            Icon = string.IsNullOrEmpty(config.menu_staff_icon) ? Icons.StaffDirectory : config.menu_staff_icon
                        };
                    case UIContentType.Notifications:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusSeaGreen,
                            Content = UIContentType.Notifications,
                            Text = Text_TabFooter_Notifications,
                            Icon = string.IsNullOrEmpty(config.menu_notifications_icon) ? Icons.Notifications : config.menu_notifications_icon
                        };
                    case UIContentType.Groups:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusTeal,
                            Content = UIContentType.Groups,
                            Text = Text_TabFooter_Groups,
                            Icon = string.IsNullOrEmpty(config.menu_groups_icon) ? Icons.Groups : config.menu_groups_icon
                        };
                    // When document_enabled is false or null, this falls through to break and the
                    // final null, so the Docs tab disappears and later tabs shift one slot left.
                    case UIContentType.Documents:
                        if (Faction.document_enabled == true)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusPurple,
                                Content = UIContentType.Documents,
                                Text = Text_TabFooter_Docs,
                                Icon = string.IsNullOrEmpty(config.menu_docs_icon) ? Icons.Docs : config.menu_docs_icon
                            };
                        }
                        break;
                    case UIContentType.Bulletins:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusTeal,
                            Content = UIContentType.Bulletins,
                            Text = Text_TabFooter_Bulletins,
                            Icon = string.IsNullOrEmpty(config.menu_bulletins_icon) ? Icons.Bulletins : config.menu_bulletins_icon
                        };
                    case UIContentType.Conversations:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusRed,
                            Content = UIContentType.Conversations,
                            Text = Text_TabFooter_Convos,
                            Icon = string.IsNullOrEmpty(config.menu_convos_icon) ? Icons.Convos : config.menu_convos_icon
                        };
                    case UIContentType.Occasions:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusGreen,
                            Content = UIContentType.Occasions,
                            Text = Text_TabFooter_Occasions,
                            Icon = string.IsNullOrEmpty(config.menu_occasions_icon) ? Icons.Occasions : config.menu_occasions_icon
                        };
                    case UIContentType.Rewards:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusGreen,
                            Content = UIContentType.Rewards,
                            Text = Text_TabFooter_Rewards,
                            Icon = string.IsNullOrEmpty(config.menu_rewards_icon) ? Icons.Rewards : config.menu_rewards_icon
                        };
                    case UIContentType.Programs:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusOrange,
                            Content = UIContentType.Programs,
                            Text = Text_TabFooter_Programs,
                            Icon = string.IsNullOrEmpty(config.menu_programs_icon) ? Icons.Programs : config.menu_programs_icon
                        };
                    case UIContentType.Forms:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusPink,
                            Content = UIContentType.Forms,
                            Text = Text_TabFooter_Forms,
                            Icon = string.IsNullOrEmpty(config.menu_forms_icon) ? Icons.Forms : config.menu_forms_icon
                        };
                    case UIContentType.Forum:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusPink,
                            Content = UIContentType.Forum,
                            Text = Text_TabFooter_Forum,
                            Icon = string.IsNullOrEmpty(config.menu_forum_icon) ? Icons.Forums : config.menu_forum_icon
                        };
                    case UIContentType.Social:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusTeal,
                            Content = UIContentType.Social,
                            Text = Text_TabFooter_Social,
                            Icon = string.IsNullOrEmpty(config.menu_social_icon) ? Icons.Social : config.menu_social_icon
                        };
                    // More has no faction override for its icon and always uses the built-in one.
                    case UIContentType.More:
                        return new TabConfig
                        {
                            Position = (TabPosition)currentIndex,
                            Color = CoreAssumptions.COLOR_FocusTeal,
                            Content = UIContentType.More,
                            Text = Text_TabFooter_More,
                            Icon = Icons.More
                        };
                    // Indexed entries take their label and icon straight from entry n-1 of the
                    // faction's list, with no localization and a shared red colour. For example,
                    // Stack_3 gives null when there are two stacks and uses stacks[2] when there
                    // are three.
                    case UIContentType.Stack_1:
                        if (config.stacks.Count > 0)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.stacks[0].Text,
                                Icon = config.stacks[0].Icon
                            };
                        }
                        break;
                    case UIContentType.Stack_2:
                        if (config.stacks.Count > 1)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.stacks[1].Text,
                                Icon = config.stacks[1].Icon
                            };
                        }
                        break;
                    case UIContentType.Stack_3:
                        if (config.stacks.Count > 2)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.stacks[2].Text,
                                Icon = config.stacks[2].Icon
                            };
                        }
                        break;
                    case UIContentType.Stack_4:
                        if (config.stacks.Count > 3)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.stacks[3].Text,
                                Icon = config.stacks[3].Icon
                            };
                        }
                        break;
                    case UIContentType.Stack_5:
                        if (config.stacks.Count > 4)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.stacks[4].Text,
                                Icon = config.stacks[4].Icon
                            };
                        }
                        break;
                    case UIContentType.Stack_6:
                        if (config.stacks.Count > 5)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.stacks[5].Text,
                                Icon = config.stacks[5].Icon
                            };
                        }
                        break;
                    // Group entries also need their own groups array to be non-null and non-empty.
                    // An entry that exists but has no groups produces no tab.
                    case UIContentType.Group_1:
                        if (config.groups.Count > 0)
                        {
                            if (config.groups[0].groups != null && config.groups[0].groups.Length > 0)
                            {
                                return new TabConfig
                                {
                                    Position = (TabPosition)currentIndex,
                                    Color = CoreAssumptions.COLOR_FocusRed,
                                    Content = contentType,
                                    Text = config.groups[0].Text,
                                    Icon = config.groups[0].Icon
                                };
                            }
                        }
                        break;
                    case UIContentType.Group_2:
                        if (config.groups.Count > 1)
                        {
                            if (config.groups[1].groups != null && config.groups[1].groups.Length > 0)
                            {
                                return new TabConfig
                                {
                                    Position = (TabPosition)currentIndex,
                                    Color = CoreAssumptions.COLOR_FocusRed,
                                    Content = contentType,
                                    Text = config.groups[1].Text,
                                    Icon = config.groups[1].Icon
                                };
                            }
                        }
                        break;
                    case UIContentType.Group_3:
                        if (config.groups.Count > 2)
                        {
                            if (config.groups[2].groups != null && config.groups[2].groups.Length > 0)
                            {
                                return new TabConfig
                                {
                                    Position = (TabPosition)currentIndex,
                                    Color = CoreAssumptions.COLOR_FocusRed,
                                    Content = contentType,
                                    Text = config.groups[2].Text,
                                    Icon = config.groups[2].Icon
                                };
                            }
                        }
                        break;
                    // ForumGroup, Topic, Entity and Map entries follow the Stack rule: an entry at
                    // index n-1 is enough to produce a tab, whatever it contains.
                    case UIContentType.ForumGroup_1:
                        if (config.forumgroups.Count > 0)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.forumgroups[0].Text,
                                Icon = config.forumgroups[0].Icon
                            };
                        }
                        break;
                    case UIContentType.ForumGroup_2:
                        if (config.forumgroups.Count > 1)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.forumgroups[1].Text,
                                Icon = config.forumgroups[1].Icon
                            };
                        }
                        break;
                    case UIContentType.ForumGroup_3:
                        if (config.forumgroups.Count > 2)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.forumgroups[2].Text,
                                Icon = config.forumgroups[2].Icon
                            };
                        }
                        break;
                    case UIContentType.ForumGroup_4:
                        if (config.forumgroups.Count > 3)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.forumgroups[3].Text,
                                Icon = config.forumgroups[3].Icon
                            };
                        }
                        break;
                    case UIContentType.ForumGroup_5:
                        if (config.forumgroups.Count > 4)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.forumgroups[4].Text,
                                Icon = config.forumgroups[4].Icon
                            };
                        }
                        break;
                    case UIContentType.ForumGroup_6:
                        if (config.forumgroups.Count > 5)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.forumgroups[5].Text,
                                Icon = config.forumgroups[5].Icon
                            };
                        }
                        break;
                    case UIContentType.Topic_1:
                        if (config.topics.Count > 0)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.topics[0].Text,
                                Icon = config.topics[0].Icon
                            };
                        }
                        break;
                    case UIContentType.Topic_2:
                        if (config.topics.Count > 1)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.topics[1].Text,
                                Icon = config.topics[1].Icon
                            };
                        }
                        break;
                    case UIContentType.Topic_3:
                        if (config.topics.Count > 2)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.topics[2].Text,
                                Icon = config.topics[2].Icon
                            };
                        }
                        break;
                    case UIContentType.Topic_4:
                        if (config.topics.Count > 3)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.topics[3].Text,
                                Icon = config.topics[3].Icon
                            };
                        }
                        break;
                    case UIContentType.Topic_5:
                        if (config.topics.Count > 4)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.topics[4].Text,
                                Icon = config.topics[4].Icon
                            };
                        }
                        break;
                    case UIContentType.Topic_6:
                        if (config.topics.Count > 5)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.topics[5].Text,
                                Icon = config.topics[5].Icon
                            };
                        }
                        break;
                    case UIContentType.Entity_1:
                        if (config.entities.Count > 0)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.entities[0].Text,
                                Icon = config.entities[0].Icon
                            };
                        }
                        break;
                    case UIContentType.Entity_2:
                        if (config.entities.Count > 1)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.entities[1].Text,
                                Icon = config.entities[1].Icon
                            };
                        }
                        break;
                    case UIContentType.Entity_3:
                        if (config.entities.Count > 2)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.entities[2].Text,
                                Icon = config.entities[2].Icon
                            };
                        }
                        break;
                    case UIContentType.Map_1:
                        if (config.mapconfigs.Count > 0)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.mapconfigs[0].Text,
                                Icon = config.mapconfigs[0].Icon
                            };
                        }
                        break;
                    case UIContentType.Map_2:
                        if (config.mapconfigs.Count > 1)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.mapconfigs[1].Text,
                                Icon = config.mapconfigs[1].Icon
                            };
                        }
                        break;
                    case UIContentType.Map_3:
                        if (config.mapconfigs.Count > 2)
                        {
                            return new TabConfig
                            {
                                Position = (TabPosition)currentIndex,
                                Color = CoreAssumptions.COLOR_FocusRed,
                                Content = contentType,
                                Text = config.mapconfigs[2].Text,
                                Icon = config.mapconfigs[2].Icon
                            };
                        }
                        break;
                }

                // Reached by each break above and by any content type without its own case.
                return null;
            });
        }

        /// <summary>
        /// Normalises the tab lists for the compact view. It fills in defaults, merges both lists
        /// into one de-duplicated order, and, when the faction supplied either list, splits that
        /// order into five engage tabs plus More and up to five staff tabs. Results are written
        /// back into Faction.config, and HasMoreButton is set from them.
        /// </summary>
        protected void UpgradeTabConfig()
        {
            ExecuteMethod(nameof(UpgradeTabConfig), () =>
            {
                // Skip the rest on this for any server managed configurations
                if (!Faction.config.expanded_view)
                {
                    // uiContents keeps the order in which types are first seen, and uiSet only
                    // tracks membership. A type listed twice, or in both lists, is kept once, at
                    // its first place.
                    List<UIContentType> uiContents = new List<UIContentType>();
                    HashSet<UIContentType> uiSet = new HashSet<UIContentType>();
                    // Becomes true if the faction supplied either list. It alone decides whether
                    // the redistribution below runs.
                    bool hasSpecified = false;

                    // Ensure default configuration
                    if (Faction.config.engage_tabs == null || Faction.config.engage_tabs.Count == 0)
                    {
                        if (Faction.config.expanded_view)
                        {
                            Faction.config.engage_tabs = new List<UIContentType>
                            {
                                UIContentType.Bulletins,
                                UIContentType.Conversations,
                                UIContentType.Occasions,
                                UIContentType.Programs,
                                UIContentType.Forms,
                                UIContentType.Documents
                            };
                        }
                        else
                        {
                            // The compact defaults, used when the faction gave no engage tabs: six
                            // entries ending in More.
                            Faction.config.engage_tabs = new List<UIContentType>
                            {
                                UIContentType.Social,
                                UIContentType.Bulletins,
                                UIContentType.Conversations,
                                UIContentType.Occasions,
                                UIContentType.Forum,
                                UIContentType.More
                            };
                        }
                    }
                    else
                    {
                        // A supplied engage list is kept as given for now. The merge and the
                        // redistribution below may still reorder and trim it.
                        hasSpecified = true;
                    }

                    // Engage entries go into the merge first, so when the two lists share a type,
                    // the engage position wins. More is left out of the merge and added back in
                    // one place only.
                    foreach (var tab in Faction.config.engage_tabs)
                    {
                        if (tab == UIContentType.More)
                        {
                            continue;
                        }

                        if (uiSet.Add(tab))
                        {
                            uiContents.Add(tab);
                        }
                    }




                    // Ensure default configuration
                    if (Faction.config.staff_tabs == null || Faction.config.staff_tabs.Count == 0)
                    {
                        if (Faction.config.expanded_view)
                        {
                            Faction.config.staff_tabs = new List<UIContentType>
                            {
                                UIContentType.Directory,
                                UIContentType.Notifications,
                                UIContentType.Groups
                            };
                        }
                        else
                        {
                            // The compact staff defaults. When neither list was supplied, no
                            // redistribution runs and both default lists stay as they are: engage
                            // is Social, Bulletins, Conversations, Occasions, Forum, More, and
                            // staff is Forms, Documents, Groups, Directory.
                            Faction.config.staff_tabs = new List<UIContentType>
                            {
                                UIContentType.Forms,
                                UIContentType.Documents,
                                UIContentType.Groups,
                                UIContentType.Directory
                            };
                        }
                    }
                    else
                    {
                        // A supplied staff list also triggers the redistribution, even when engage
                        // fell back to its defaults.
                        hasSpecified = true;
                    }

                    // Staff entries follow the engage ones. A type already taken by engage is
                    // dropped here, so each type ends up in only one footer.
                    foreach (var tab in Faction.config.staff_tabs)
                    {
                        if (tab == UIContentType.More)
                        {
                            continue;
                        }

                        if (uiSet.Add(tab))
                        {
                            uiContents.Add(tab);
                        }
                    }

                    // Only preserve space for "More" button if they have manually implemented tabs
                    if (hasSpecified && Faction.config.expanded_view == false)
                    {
                        // Take for engage
                        Faction.config.engage_tabs = uiContents.Take(5).ToList();
                        // Removes exactly the entries just taken. The count is read before More is
                        // appended, so the staff list starts at the sixth merged entry, and
                        // anything after the tenth is dropped. For example, engage [Social,
                        // Bulletins, Social, Forum] with default staff merges to Social,
                        // Bulletins, Forum, Forms, Documents, Groups, Directory. That yields
                        // engage Social, Bulletins, Forum, Forms, Documents, More and staff
                        // Groups, Directory.
                        uiContents.RemoveRange(0, Faction.config.engage_tabs.Count);

                        // Override the final engage slot for more place holder
                        Faction.config.engage_tabs.Add(UIContentType.More);

                        // Proceed with the rest
                        Faction.config.staff_tabs = uiContents.Take(5).ToList();
                    }

                    // Every path through this block leaves More in engage_tabs, either from the
                    // defaults or appended above, so this is true whenever the block runs.
                    HasMoreButton = Faction.config.staff_tabs.Contains(UIContentType.More) ||
                        Faction.config.engage_tabs.Contains(UIContentType.More);

                    if (Faction.config.expanded_view == false && Faction.config.staff_tabs.Count > 5)
                    {
                        Faction.config.staff_tabs = Faction.config.staff_tabs.Take(5).ToList();
                    }
                }
            });
        }



        /// <summary>
        /// Turns the two content lists into slot maps. Each list is walked in order, and only
        /// non-null results from GenerateConfigForContent take the next slot, so skipped types
        /// leave no gap. Slots left up to Six get hidden placeholders. The counter is reset between
        /// the lists, so both maps start at One. For example, engage Social, Bulletins, Forum,
        /// Forms, Documents, More with documents disabled puts More at Five and a hidden slot at
        /// Six.
        /// </summary>
        protected void InitializeFooterTabs()
        {
            ExecuteMethod(nameof(InitializeFooterTabs), () =>
            {
                // Fresh dictionaries are made on each call, so running this again replaces the
                // earlier layout instead of merging into it.
                EngageDisplayMap = new Dictionary<TabPosition, TabConfig>();
                StaffDisplayMap = new Dictionary<TabPosition, TabConfig>();

                int nextPosition = 0;

                // Configure staff tabs first
                foreach (var c in Faction.config.staff_tabs)
                {
                    // The shared config and the running counter are passed in, so the produced
                    // slot already carries its final Position.
                    var config = this.GenerateConfigForContent(Faction.config, c, nextPosition);
                    if (config != null)
                    {
                        // The counter only rises, so each position is written at most once.
                        StaffDisplayMap[(TabPosition)nextPosition] = config;
                        nextPosition++;
                    }
                }

                // Fill the rest if needed
                while (nextPosition <= (int)TabPosition.Six)
                {
                    // A placeholder slot with Groups content, empty text and Hidden set. It keeps
                    // every key present for lookups while the view can leave it out.
                    StaffDisplayMap[(TabPosition)nextPosition] = new TabConfig
                    {
                        Position = (TabPosition)nextPosition,
                        Color = CoreAssumptions.COLOR_FocusRed,
                        Content = UIContentType.Groups,
                        Text = string.Empty,
                        Hidden = true
                    };

                    nextPosition++;
                }

                // Reset again for engage logic
                nextPosition = 0;

                // Next we need to configure engage tabs
                foreach (var c in Faction.config.engage_tabs)
                {
                    var config = this.GenerateConfigForContent(Faction.config, c, nextPosition);
                    if (config != null)
                    {
                        EngageDisplayMap[(TabPosition)nextPosition] = config;
                        nextPosition++;
                    }
                }

                // Fill the rest if needed
                while (nextPosition <= (int)TabPosition.Six)
                {
                    EngageDisplayMap[(TabPosition)nextPosition] = new TabConfig
                    {
                        Position = (TabPosition)nextPosition,
                        Color = CoreAssumptions.COLOR_FocusRed,
                        Content = UIContentType.Groups,
                        Text = string.Empty,
                        Hidden = true
                    };

                    nextPosition++;
                }

                // Set the display states
                this.CurrentEngageTab = EngageDisplayMap[TabPosition.One];
                // Both maps always hold One because of the padding loops, so these lookups can't
                // miss. A list where no tab could be built leaves One as a hidden placeholder.
                this.CurrentStaffTab = StaffDisplayMap[TabPosition.One];
            });
        }

        /// <summary>
        /// Switches the whole screen between modes. Mode and FocusedMode both follow the argument,
        /// and the view renders the general mode first, then the engage or staff display. Only a
        /// call the user asked for may move the browse read marker.
        /// </summary>
        public void SetDisplayMode(DisplayMode displayMode, bool userRequested)
        {
            ExecuteMethod(nameof(SetDisplayMode), () =>
            {
                // Store display mode
                Mode = displayMode;

                // Store the focus mode
                FocusedMode = displayMode;

                // Update external display
                View.RenderDisplayMode();

                // Engage display needs to be updated
                if (Mode == DisplayMode.Engage)
                {
                    View.RenderEngageDisplayMode();
                }

                // Staff display needs to be updated
                if (Mode == DisplayMode.Staff)
                {
                    View.RenderStaffDisplayMode();
                }

                // Start passes false, so opening the screen does not clear browse notifications
                // through this path.
                if (userRequested)
                {
                    ClearNotificationIfNeeded();
                }
            });
        }

        /// <summary>
        /// Moves this faction's browse read time up to when the current paging started, but only
        /// when the cached notification result reports new browse items. The update callback
        /// returns true only when the time moves forward. For example, a stored value of 100 and a
        /// paging start of 105 store 105, while a paging start of 95 changes nothing.
        /// </summary>
        public void ClearNotificationIfNeeded()
        {
            ExecuteMethodOrSkip(nameof(ClearNotificationIfNeeded), () =>
            {
                if (TalrolioApp.NotificationResultCacheGet(Faction.faction_id).browse_new > 0)
                {
                    TalrolioApp.NotificationInputUpdateValue(Faction.faction_id, (input, output) =>
                    {
                        // A missing value on either side counts as its type's default. An unset
                        // browse_utc is therefore replaced by any paging start later than that
                        // default.
                        if (this.DataTrackerPagingStarted.GetValueOrDefault() > input.browse_utc.GetValueOrDefault())
                        {
                            input.browse_utc = this.DataTrackerPagingStarted.GetValueOrDefault();

                            return true;
                        }

                        return false;
                    });
                }
            });
        }

        /// <summary>
        /// Picks an engage slot and makes Engage the focused mode without touching Mode. The
        /// position must be a key of EngageDisplayMap, which holds One to Six after
        /// InitializeFooterTabs.
        /// </summary>
        public void SetEngageDisplayTab(TabPosition tabPosition)
        {
            ExecuteMethod(nameof(SetEngageDisplayTab), () =>
            {
                // Store display tab and update display
                CurrentEngageTab = EngageDisplayMap[tabPosition];

                // Store focus mode
                FocusedMode = DisplayMode.Engage;

                // Update the engage display UX
                View.RenderEngageDisplayMode();
            });
        }

        /// <summary>
        /// Picks a staff slot and focuses Staff, leaving Mode unchanged. The engage side isn't told
        /// to re-render here, only the staff display.
        /// </summary>
        public void SetStaffDisplayTab(TabPosition tabPosition)
        {
            ExecuteMethod(nameof(SetStaffDisplayTab), () =>
            {
                // Store display tab and update display
                CurrentStaffTab = StaffDisplayMap[tabPosition];

                // With a More button, the engage selection also moves to slot Six. That is where
                // More sits when all six engage entries produce tabs, for example Social,
                // Bulletins, Forum, Forms, Documents, More with documents enabled.
                if (this.HasMoreButton)
                {
                    CurrentEngageTab = EngageDisplayMap[TabPosition.Six];
                }

                // Store focus mode
                FocusedMode = DisplayMode.Staff;

                // Update the staff display UX
                View.RenderStaffDisplayMode();
            });
        }
        #endregion

        #region Behavior

        /// <summary>
        /// Switches the feed query. The old items are dropped, the view re-renders the filter, and
        /// a refresh starts, after which the read marker may move. notify only controls the
        /// analytics event, tagged "Social" with the filter's name, such as "Popular".
        /// </summary>
        public void SetFilter(BrowseFilter browseFilter, bool notify)
        {
            ExecuteMethod(nameof(SetFilter), () =>
            {
                this.Filter = browseFilter;
                // Data is emptied before the refresh, so items fetched under the old filter don't
                // stay in the list while the new request runs.
                this.Data = new List<FeedItem>();

                View.RenderBrowseFilter(true);

                DoRefreshData(false, false);
                // Runs right after the refresh is started, so it compares against whatever paging
                // start is current at that point.
                ClearNotificationIfNeeded();

                // Pass notify false for changes the user didn't make, so they aren't counted.
                if (notify)
                {
                    TalrolioApp.ViewPlatform.Analytics.TrackFilter("Social", browseFilter.ToString());
                }
            });
        }

        /// <summary>
        /// Resets and refreshes like SetFilter, but calls DoRefreshData with true and sends no
        /// analytics. The flag changes the results only while the filter is Recent.
        /// </summary>
        public void SetTextOnly(bool textOnly)
        {
            ExecuteMethod(nameof(SetTextOnly), () =>
            {
                this.TextOnly = textOnly;
                this.Data = new List<FeedItem>();

                View.RenderBrowseFilter(true);

                DoRefreshData(true);
                ClearNotificationIfNeeded();
            });
        }

        #endregion

        #region Data

        /// <summary>
        /// The current filter's name, for example "Favorites", exposed to the base class, so it
        /// differs for each filter.
        /// </summary>
        public override string RefreshParameter => Filter.ToString();

        /// <summary>
        /// Fetches the first page: always skip 0 and PageSize items, with force passed through, and
        /// results go to OnDataRetrieved. A forced refresh arms ShouldClearNotifications before the
        /// request goes out, so the callback clears notifications once the data arrives.
        /// </summary>
        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                if (force)
                {
                    this.ShouldClearNotifications = true;
                }

                // Recent is the default branch, so any filter without its own case uses the Recent
                // query. Recent is also the only query given TextOnly.
                switch (this.Filter)
                {
                    case BrowseFilter.Favorites:
                        return TalrolioApp.FeedItemsGetFavoritesAsync(
                            requestToken, this.Faction.faction_id, null, force, 0, this.PageSize,
                            this.OnDataRetrieved);
                    case BrowseFilter.Popular:
                        return TalrolioApp.FeedItemsGetPopularAsync(
                            requestToken, this.Faction.faction_id, null, force, 0, this.PageSize,
                            this.OnDataRetrieved);
                    default:
                        return TalrolioApp.FeedItemsGetRecentAsync(
                            requestToken, this.Faction.faction_id, this.TextOnly, null, force, 0, this.PageSize,
                            this.OnDataRetrieved);
                }
            });
        }

        /// <summary>
        /// Fetches a later page from the given skip offset. It is never forced, and its results go
        /// to OnMoreDataRetrieved. The filter routing is the same as in PerformRefreshData, so
        /// paging stays within the filter of the first page.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                switch (this.Filter)
                {
                    case BrowseFilter.Favorites:
                        return TalrolioApp.FeedItemsGetFavoritesAsync(
                            requestToken, this.Faction.faction_id, null, false, skip, this.PageSize,
                            this.OnMoreDataRetrieved);
                    case BrowseFilter.Popular:
                        return TalrolioApp.FeedItemsGetPopularAsync(
                            requestToken, this.Faction.faction_id, null, false, skip, this.PageSize,
                            this.OnMoreDataRetrieved);
                    default:
                        return TalrolioApp.FeedItemsGetRecentAsync(
                            requestToken, this.Faction.faction_id, this.TextOnly, null, false, skip, this.PageSize,
                            this.OnMoreDataRetrieved);
                }
            });
        }

        /// <summary>
        /// One of two first-page callbacks, this one with the live_data flag. Both lower the
        /// one-shot flag before calling ClearNotificationIfNeeded and run PreProcess on the items
        /// before the base class stores them. Unlike the next overload, this one isn't wrapped in
        /// ExecuteMethod.
        /// </summary>
        protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<FeedItem> data)
        {
            if (this.ShouldClearNotifications)
            {
                // The flag is lowered before the clear, so a later callback for the same forced
                // refresh doesn't repeat it.
                this.ShouldClearNotifications = false;
                ClearNotificationIfNeeded();
            }

            this.PreProcess(data.items);
            base.OnDataRetrieved(requestToken, live_data, data);
        }

        /// <summary>
        /// The same steps as the overload above, run through ExecuteMethod.
        /// </summary>
        protected override void OnDataRetrieved(RequestToken requestToken, ListResult<FeedItem> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                if (this.ShouldClearNotifications)
                {
                    this.ShouldClearNotifications = false;
                    ClearNotificationIfNeeded();
                }

                this.PreProcess(data.items);
                base.OnDataRetrieved(requestToken, data);
            });
        }

        /// <summary>
        /// Later pages only pass through PreProcess on their way to the base class. Unlike first
        /// pages, they never touch notifications.
        /// </summary>
        protected override void OnMoreDataRetrieved(RequestToken requestToken, ListResult<FeedItem> data)
        {
            this.PreProcess(data.items);
            base.OnMoreDataRetrieved(requestToken, data);
        }

        /// <summary>
        /// The live-data variant of the paging callback, with the same steps.
        /// </summary>
        protected override void OnMoreDataRetrieved(RequestToken requestToken, bool isLiveData, ListResult<FeedItem> data)
        {
            this.PreProcess(data.items);
            base.OnMoreDataRetrieved(requestToken, isLiveData, data);
        }

        #endregion

        #region Processors

        protected void PreProcess(List<FeedItem> items)
        {
        }

        #endregion
    }
}
