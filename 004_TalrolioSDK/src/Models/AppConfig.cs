/*
 * Builds the app's default configuration in one constructor: a fixed identifier, polling and
 * refresh intervals, image upload bounds, page URLs, agreement text, and one EndpointConfig per
 * list endpoint holding stale age, page size and scroll thresholds. Every property has a public
 * setter, so any default can be replaced after construction, for example by a serializer that
 * creates the object and then assigns loaded values. The endpoint defaults are separate objects,
 * except that Programs reads its paging values from Assignments, so the order of assignments in
 * the constructor matters.
 */
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Models
{
	public class AppConfig
	{
        public AppConfig()
        {
            // Parsed from a literal by the Guid constructor on every new instance; a malformed
            // literal would throw FormatException and fail the whole constructor.
            TalrolioDemoID = new System.Guid("b49af026-9020-4514-8fa2-88c53cd2c8e0");
            // Seconds between conversation polls; the intervals below use other units, so check
            // each name's suffix before comparing them.
            ConversationPollIntervalSeconds = 10;
            MessageSearchSize = 20;
            // 6000 milliseconds is six seconds.
            SuccessDelayMilliseconds = 6000;
            // Refresh periods in hours: 24 for config, 16 for version checks, 8 for account checks
            // and 72 (three days) for translations.
            AppConfigIntervalHours = 24;
            AppVersionCheckIntervalHours = 16;
            AccountVerifyIntervalHours = 8;
            TranslationIntervalHours = 72;
            // Upload bound of 2048 by 2048 by default; width and height are separate properties
            // and can be changed independently.
            ImageUploadSize_Width = 2048;
            ImageUploadSize_Height = 2048;
            // Composite format string with a single {0} placeholder for the file argument, so it
            // needs string.Format or an equivalent before use; the terms and privacy URLs carry no
            // placeholder.
            PDFViewerUrl = "https://app.portal.example/pdf/web/viewer.html?file={0}";
            TermsUrl = "https://app.portal.example/terms.html";
            PrivacyUrl = "https://app.portal.example/mobile-privacy.html";

            // FactionDashboard and DocumentDashboard set only StaleSeconds and PageSize, so their
            // scroll thresholds keep whatever EndpointConfig gives by default.
            FactionDashboard = new EndpointConfig { StaleSeconds = 60, PageSize = 5 };
            BrowseDashboard = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            DocumentDashboard = new EndpointConfig { StaleSeconds = 60, PageSize = 5 };
            Comment = new EndpointConfig { StaleSeconds = 60, PageSize = 10, ScrollThresholdSize = 100, ScrollThresholdCount = 4 };
            DocumentHistory = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };

            // PageSize 15 with thresholds 200 and 8 is the common combination below; StaleSeconds
            // ranges from 15 (BillingHistory, Conversation) up to 1000 (the two category lists).
            Factions = new EndpointConfig { StaleSeconds = 30, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            BillingHistory = new EndpointConfig { StaleSeconds = 15, PageSize = 30, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Bulletins = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Redemptions = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            FormsCompleted = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            // EntityKind and Entities lower ScrollThresholdCount to 4 while keeping size 200.
            EntityKind = new EndpointConfig { StaleSeconds = 120, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 4 };
            Entities = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 4 };
            // PageSize 10000 is far above the pages around it; with the 100000 used by the two
            // category lists, these are the only page sizes above 100.
            EntityDetails = new EndpointConfig { StaleSeconds = 60, PageSize = 10000, ScrollThresholdSize = 100, ScrollThresholdCount = 8 };
            // Commands and Maps use 900 seconds (15 minutes) of StaleSeconds, against 60 for the
            // typical endpoint.
            Commands = new EndpointConfig { StaleSeconds = 900, PageSize = 100, ScrollThresholdSize = 100, ScrollThresholdCount = 8 };
            DataPlus = new EndpointConfig { StaleSeconds = 60, PageSize = 100, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            // Conversations get 20 seconds of StaleSeconds and a single Conversation 15, the
            // shortest here together with BillingHistory.
            Conversations = new EndpointConfig { StaleSeconds = 20, PageSize = 30, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Conversation = new EndpointConfig { StaleSeconds = 15, PageSize = 30, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Forms = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Groups = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Maps = new EndpointConfig { StaleSeconds = 900, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Topics = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Threads = new EndpointConfig { StaleSeconds = 30, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Entries = new EndpointConfig { StaleSeconds = 60, PageSize = 25, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Topic = new EndpointConfig { StaleSeconds = 30, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            PinCategories = new EndpointConfig { StaleSeconds = 500, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Pins = new EndpointConfig { StaleSeconds = 500, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            StaffDashboard = new EndpointConfig { StaleSeconds = 500, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            OccasionItems = new EndpointConfig { StaleSeconds = 500, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Occasions = new EndpointConfig { StaleSeconds = 60, PageSize = 100, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Assignments = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            ActContact = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            ActContacts = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Discussions = new EndpointConfig { StaleSeconds = 60, PageSize = 15, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            // Copies Assignments' paging values at this moment, so Assignments must be assigned
            // first (it is, a few lines up); with the defaults Programs gets PageSize 15,
            // ScrollThresholdSize 200 and ScrollThresholdCount 8. A later change to Assignments is
            // not reflected here.
            Programs = new EndpointConfig { StaleSeconds = 60, PageSize = Assignments.PageSize, ScrollThresholdSize = Assignments.ScrollThresholdSize, ScrollThresholdCount = Assignments.ScrollThresholdCount };
            // The two category lists use StaleSeconds 1000, the longest here, and PageSize 100000.
            OccasionCategories = new EndpointConfig { StaleSeconds = 1000, PageSize = 100000, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            Notifications = new EndpointConfig { StaleSeconds = 60, PageSize = 25, ScrollThresholdSize = 100, ScrollThresholdCount = 4 };
            BulletinCategories = new EndpointConfig { StaleSeconds = 1000, PageSize = 100000, ScrollThresholdSize = 200, ScrollThresholdCount = 8 };
            // Directory is the only endpoint with ScrollThresholdSize 250.
            Directory = new EndpointConfig { StaleSeconds = 500, PageSize = 25, ScrollThresholdSize = 250, ScrollThresholdCount = 8 };
            Search = new EndpointConfig { StaleSeconds = 500, PageSize = 25, ScrollThresholdSize = 100, ScrollThresholdCount = 8 };

            // Default agreement notice text; a plain settable string, so it can be replaced after
            // construction.
            AgreementLegalText = "The preceding Agreement requires your signature. You can view the Agreement by clicking on one of the buttons above. All Agreements are signed through Adobe Echo Sign. For more information on the security of Adobe Echo Sign, please visit the Adobe Echo Sign website.";
        }

        public System.Guid TalrolioDemoID { get; set; }
        public int ConversationPollIntervalSeconds { get; set; }
        public int MessageSearchSize { get; set; }
        public int ImageUploadSize_Width { get; set; }
        public int ImageUploadSize_Height { get; set; }
        public string PDFViewerUrl { get; set; }
        public string AgreementLegalText { get; set; }
        /// <summary>
        /// Milliseconds, unlike the hour and second values beside it.
        /// </summary>
        public int SuccessDelayMilliseconds { get; set; }
        public int AppConfigIntervalHours { get; set; }
        public int TranslationIntervalHours { get; set; }
        public int AppVersionCheckIntervalHours { get; set; }
        public int AccountVerifyIntervalHours { get; set; }
        public string PrivacyUrl { get; set; }
        public string TermsUrl { get; set; }

        /// <summary>
        /// Each EndpointConfig below gets its default from the constructor.
        /// </summary>
        public EndpointConfig Directory { get; set; }
        public EndpointConfig Entities { get; set; }
        public EndpointConfig EntityKind { get; set; }
        public EndpointConfig EntityDetails { get; set; }
        public EndpointConfig Commands { get; set; }
        public EndpointConfig FactionDashboard { get; set; }
        public EndpointConfig DocumentDashboard { get; set; }
        public EndpointConfig DocumentHistory { get; set; }
        public EndpointConfig Bulletins { get; set; }
        public EndpointConfig Redemptions { get; set; }
        public EndpointConfig FormsCompleted { get; set; }
        public EndpointConfig Forms { get; set; }
        public EndpointConfig Groups { get; set; }
        /// <summary>
        /// GroupMembers is the one EndpointConfig the constructor never assigns, so it is null on a
        /// new instance until a caller or serializer sets it.
        /// </summary>
        public EndpointConfig GroupMembers { get; set; }
        public EndpointConfig Topics { get; set; }
        public EndpointConfig Threads { get; set; }
        public EndpointConfig Entries { get; set; }
        public EndpointConfig Topic { get; set; }
        public EndpointConfig Factions { get; set; }
        public EndpointConfig BrowseDashboard { get; set; }
        public EndpointConfig Comment { get; set; }
        public EndpointConfig PinCategories { get; set; }
        public EndpointConfig Pins { get; set; }
        public EndpointConfig Notifications { get; set; }
        public EndpointConfig Conversations { get; set; }
        public EndpointConfig Conversation { get; set; }
        public EndpointConfig DataPlus { get; set; }
        public EndpointConfig Maps { get; set; }
        public EndpointConfig Search { get; set; }
        public EndpointConfig StaffDashboard { get; set; }
        public EndpointConfig Occasions { get; set; }
        public EndpointConfig Assignments { get; set; }
        public EndpointConfig Discussions { get; set; }
        public EndpointConfig Programs { get; set; }
        public EndpointConfig OccasionCategories { get; set; }
        public EndpointConfig OccasionItems { get; set; }
        public EndpointConfig BulletinCategories { get; set; }
        public EndpointConfig ActContact { get; set; }
        public EndpointConfig ActContacts { get; set; }
        public EndpointConfig BillingHistory { get; set; }

	}
}
