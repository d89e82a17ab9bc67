using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;
using Talrolio.SDK.Endpoints;
using Talrolio.SDK.Exceptions;
using Talrolio.SDK.Security;
using Talrolio.SDK.Serialization;

namespace Talrolio.SDK
{
    /// <summary>
    /// Holds the connection settings and one instance of every endpoint, each built with a
    /// reference back to this object. The settings are public and read again on every request, so
    /// changing BaseUrl, ApplicationKey, ApplicationSecret or CustomHeaders affects later calls
    /// without rebuilding any endpoint.
    /// </summary>
    public class TalrolioSDK
    {
        #region Instance Endpoints
        /// <summary>
        /// Every field in this region is assigned in ConstructCoreEndpoints.
        /// </summary>
        public GlobalSettingEndpoint GlobalSetting; // Instance endpoint for managing GlobalSetting
        public AccountEndpoint Account; // Instance endpoint for managing Account
        public AccountSettingEndpoint AccountSetting; // Instance endpoint for managing AccountSetting
        public AppServerEndpoint AppServer; // Instance endpoint for managing AppServer
        public AppLabelEndpoint AppLabel; // Instance endpoint for managing AppLabel
        public WebHookLogEndpoint WebHookLog; // Instance endpoint for managing WebHookLog
        public SignalEndpoint Signal; // Instance endpoint for managing Signal
        public WebHookConsumerEndpoint WebHookConsumer; // Instance endpoint for managing WebHookConsumer
        public WebHookSelectionEndpoint WebHookSelection; // Instance endpoint for managing WebHookSelection
        public WebHookEventEndpoint WebHookEvent; // Instance endpoint for managing WebHookEvent
        public AppLabelSettingEndpoint AppLabelSetting; // Instance endpoint for managing AppLabelSetting
        public FactionEndpoint Faction; // Instance endpoint for managing Faction
        public CommandEndpoint Command; // Instance endpoint for managing Command
        public FactionTrackingEndpoint FactionTracking; // Instance endpoint for managing FactionTracking
        public FactionReportEndpoint FactionReport; // Instance endpoint for managing FactionReport
        public FactionSettingEndpoint FactionSetting; // Instance endpoint for managing FactionSetting
        public FactionPhraseTranslationEndpoint FactionPhraseTranslation; // Instance endpoint for managing FactionPhraseTranslation
        public TemplateEndpoint Template; // Instance endpoint for managing Template
        public ContentBuilderEndpoint ContentBuilder; // Instance endpoint for managing ContentBuilder
        public FactionTemplateEndpoint FactionTemplate; // Instance endpoint for managing FactionTemplate
        public FactionFileEndpoint FactionFile; // Instance endpoint for managing FactionFile
        public MapDataEndpoint MapData; // Instance endpoint for managing MapData
        public PostEndpoint Post; // Instance endpoint for managing Post
        public AnnouncementEndpoint Announcement; // Instance endpoint for managing Announcement
        public FeedItemEndpoint FeedItem; // Instance endpoint for managing FeedItem
        public FeedBackEndpoint FeedBack; // Instance endpoint for managing FeedBack
        public CommentEndpoint Comment; // Instance endpoint for managing Comment
        public CommentReplyEndpoint CommentReply; // Instance endpoint for managing CommentReply
        public OccasionCategoryEndpoint OccasionCategory; // Instance endpoint for managing OccasionCategory
        public OccasionPatternEndpoint OccasionPattern; // Instance endpoint for managing OccasionPattern
        public OccasionEndpoint Occasion; // Instance endpoint for managing Occasion
        public OccasionItemEndpoint OccasionItem; // Instance endpoint for managing OccasionItem
        public OccasionResponseEndpoint OccasionResponse; // Instance endpoint for managing OccasionResponse
        public OccasionRemarkEndpoint OccasionRemark; // Instance endpoint for managing OccasionRemark
        public OccasionRemarkReplyEndpoint OccasionRemarkReply; // Instance endpoint for managing OccasionRemarkReply
        public FormConfigEndpoint FormConfig; // Instance endpoint for managing FormConfig
        public FormConfigQuestionEndpoint FormConfigQuestion; // Instance endpoint for managing FormConfigQuestion
        public FormEndpoint Form; // Instance endpoint for managing Form
        public FormQuestionEndpoint FormQuestion; // Instance endpoint for managing FormQuestion
        public FormResponseEndpoint FormResponse; // Instance endpoint for managing FormResponse
        public FormResponseDataEndpoint FormResponseData; // Instance endpoint for managing FormResponseData
        public BulletinCategoryEndpoint BulletinCategory; // Instance endpoint for managing BulletinCategory
        public BulletinEndpoint Bulletin; // Instance endpoint for managing Bulletin
        public BulletinCategoryTranslationEndpoint BulletinCategoryTranslation; // Instance endpoint for managing BulletinCategoryTranslation
        public BulletinTranslationEndpoint BulletinTranslation; // Instance endpoint for managing BulletinTranslation
        public BulletinResponseEndpoint BulletinResponse; // Instance endpoint for managing BulletinResponse
        public EntityTranslationEndpoint EntityTranslation; // Instance endpoint for managing EntityTranslation
        public RemarkEndpoint Remark; // Instance endpoint for managing Remark
        public RemarkReplyEndpoint RemarkReply; // Instance endpoint for managing RemarkReply
        public DocumentCacheEndpoint DocumentCache; // Instance endpoint for managing DocumentCache
        public DivisionEndpoint Division; // Instance endpoint for managing Division
        public TermEndpoint Term; // Instance endpoint for managing Term
        public TermMemberEndpoint TermMember; // Instance endpoint for managing TermMember
        public PackageEndpoint Package; // Instance endpoint for managing Package
        public PackageItemEndpoint PackageItem; // Instance endpoint for managing PackageItem
        public TermPackageEndpoint TermPackage; // Instance endpoint for managing TermPackage
        public ContactEndpoint Contact; // Instance endpoint for managing Contact
        public PathCategoryEndpoint PathCategory; // Instance endpoint for managing PathCategory
        public PathEndpoint Path; // Instance endpoint for managing Path
        public PathFieldEndpoint PathField; // Instance endpoint for managing PathField
        public PathTitleEndpoint PathTitle; // Instance endpoint for managing PathTitle
        public ArrangementEndpoint Arrangement; // Instance endpoint for managing Arrangement
        public ArrangementReconcileEndpoint ArrangementReconcile; // Instance endpoint for managing ArrangementReconcile
        public PrincipalEndpoint Principal; // Instance endpoint for managing Principal
        public PrincipalPathEndpoint PrincipalPath; // Instance endpoint for managing PrincipalPath
        public PrincipalRedemptionEndpoint PrincipalRedemption; // Instance endpoint for managing PrincipalRedemption
        public PrincipalEarningEndpoint PrincipalEarning; // Instance endpoint for managing PrincipalEarning
        public PrincipalEarningConsumptionEndpoint PrincipalEarningConsumption; // Instance endpoint for managing PrincipalEarningConsumption
        public CircleEndpoint Circle; // Instance endpoint for managing Circle
        public CircleMemberEndpoint CircleMember; // Instance endpoint for managing CircleMember
        public PredictionTemplateEndpoint PredictionTemplate; // Instance endpoint for managing PredictionTemplate
        public PredictionEndpoint Prediction; // Instance endpoint for managing Prediction
        public PredictionTargetEndpoint PredictionTarget; // Instance endpoint for managing PredictionTarget
        public PredictionCircleEndpoint PredictionCircle; // Instance endpoint for managing PredictionCircle
        public PredictionReactionEndpoint PredictionReaction; // Instance endpoint for managing PredictionReaction
        public PrincipalFriendEndpoint PrincipalFriend; // Instance endpoint for managing PrincipalFriend
        public PrincipalFollowEndpoint PrincipalFollow; // Instance endpoint for managing PrincipalFollow
        public PrincipalFriendRequestEndpoint PrincipalFriendRequest; // Instance endpoint for managing PrincipalFriendRequest
        public PathStepEndpoint PathStep; // Instance endpoint for managing PathStep
        public StepCommentEndpoint StepComment; // Instance endpoint for managing StepComment
        public StepCommentReplyEndpoint StepCommentReply; // Instance endpoint for managing StepCommentReply
        public PrincipalFieldEndpoint PrincipalField; // Instance endpoint for managing PrincipalField
        public PrincipalFieldDataEndpoint PrincipalFieldData; // Instance endpoint for managing PrincipalFieldData
        public PrincipalInviteEndpoint PrincipalInvite; // Instance endpoint for managing PrincipalInvite
        public ProspectEndpoint Prospect; // Instance endpoint for managing Prospect
        public SeatTypeEndpoint SeatType; // Instance endpoint for managing SeatType
        public PlanEndpoint Plan; // Instance endpoint for managing Plan
        public PlanSeatTypeEndpoint PlanSeatType; // Instance endpoint for managing PlanSeatType
        public EntityKindEndpoint EntityKind; // Instance endpoint for managing EntityKind
        public EntityEndpoint Entity; // Instance endpoint for managing Entity
        public EntityDetailEndpoint EntityDetail; // Instance endpoint for managing EntityDetail
        public ProductEndpoint Product; // Instance endpoint for managing Product
        public ProductImageEndpoint ProductImage; // Instance endpoint for managing ProductImage
        public ProductSeatTypeEndpoint ProductSeatType; // Instance endpoint for managing ProductSeatType
        public GrantedTermEndpoint GrantedTerm; // Instance endpoint for managing GrantedTerm
        public SeatEndpoint Seat; // Instance endpoint for managing Seat
        public SeatMessageEndpoint SeatMessage; // Instance endpoint for managing SeatMessage
        public SeatPackageEndpoint SeatPackage; // Instance endpoint for managing SeatPackage
        public SeatPackageItemEndpoint SeatPackageItem; // Instance endpoint for managing SeatPackageItem
        public SeatPackageItemDataEndpoint SeatPackageItemData; // Instance endpoint for managing SeatPackageItemData
        public DocumentHistoryEndpoint DocumentHistory; // Instance endpoint for managing DocumentHistory
        public DocumentSignerEndpoint DocumentSigner; // Instance endpoint for managing DocumentSigner
        public MemberEndpoint Member; // Instance endpoint for managing Member
        public ProjectEndpoint Project; // Instance endpoint for managing Project
        public ProjectSettingEndpoint ProjectSetting; // Instance endpoint for managing ProjectSetting
        public ReleaseEndpoint Release; // Instance endpoint for managing Release
        public LoginHistoryEndpoint LoginHistory; // Instance endpoint for managing LoginHistory
        public ImpersonateHistoryEndpoint ImpersonateHistory; // Instance endpoint for managing ImpersonateHistory
        public ConversationEndpoint Conversation; // Instance endpoint for managing Conversation
        public ConversationReceiptEndpoint ConversationReceipt; // Instance endpoint for managing ConversationReceipt
        public ConversationResponseEndpoint ConversationResponse; // Instance endpoint for managing ConversationResponse
        public MessageEndpoint Message; // Instance endpoint for managing Message
        public MessageReceiptEndpoint MessageReceipt; // Instance endpoint for managing MessageReceipt
        public GroupEndpoint Group; // Instance endpoint for managing Group
        public GroupTargetEndpoint GroupTarget; // Instance endpoint for managing GroupTarget
        public GroupMemberEndpoint GroupMember; // Instance endpoint for managing GroupMember
        public ChannelEndpoint Channel; // Instance endpoint for managing Channel
        public ChannelTargetEndpoint ChannelTarget; // Instance endpoint for managing ChannelTarget
        public ChannelMemberEndpoint ChannelMember; // Instance endpoint for managing ChannelMember
        public ContentSourceEndpoint ContentSource; // Instance endpoint for managing ContentSource
        public TopicEndpoint Topic; // Instance endpoint for managing Topic
        public TopicDesignationEndpoint TopicDesignation; // Instance endpoint for managing TopicDesignation
        public TopicTagEndpoint TopicTag; // Instance endpoint for managing TopicTag
        public TopicResponseEndpoint TopicResponse; // Instance endpoint for managing TopicResponse
        public ThreadEndpoint Thread; // Instance endpoint for managing Thread
        public ThreadResponseEndpoint ThreadResponse; // Instance endpoint for managing ThreadResponse
        public EntryEndpoint Entry; // Instance endpoint for managing Entry
        public EntryFileEndpoint EntryFile; // Instance endpoint for managing EntryFile
        public EntryResponseEndpoint EntryResponse; // Instance endpoint for managing EntryResponse
        public EntryReplyEndpoint EntryReply; // Instance endpoint for managing EntryReply
        public PinCategoryEndpoint PinCategory; // Instance endpoint for managing PinCategory
        public PinEndpoint Pin; // Instance endpoint for managing Pin
        public ParticipantEndpoint Participant; // Instance endpoint for managing Participant
        public ManagerEndpoint Manager; // Instance endpoint for managing Manager
        public FactionAccountEndpoint FactionAccount; // Instance endpoint for managing FactionAccount
        public SuzyAccountEndpoint SuzyAccount; // Instance endpoint for managing SuzyAccount
        public SuzyAccountFactionEndpoint SuzyAccountFaction; // Instance endpoint for managing SuzyAccountFaction
        public SuzyMissionResponseEndpoint SuzyMissionResponse; // Instance endpoint for managing SuzyMissionResponse
        public SuzyActionResponseEndpoint SuzyActionResponse; // Instance endpoint for managing SuzyActionResponse
        public SuzyOfferEndpoint SuzyOffer; // Instance endpoint for managing SuzyOffer
        public SuzyRedemptionEndpoint SuzyRedemption; // Instance endpoint for managing SuzyRedemption
        public SuzyRedemptionLineEndpoint SuzyRedemptionLine; // Instance endpoint for managing SuzyRedemptionLine
        public ProfileEndpoint Profile; // Instance endpoint for managing Profile
        public ProfileFieldEndpoint ProfileField; // Instance endpoint for managing ProfileField
        public ProfileFieldDataEndpoint ProfileFieldData; // Instance endpoint for managing ProfileFieldData
        public InviteEndpoint Invite; // Instance endpoint for managing Invite
        public PromotionEndpoint Promotion; // Instance endpoint for managing Promotion
        public PromotionConsumptionEndpoint PromotionConsumption; // Instance endpoint for managing PromotionConsumption
        public PromotionGrantEndpoint PromotionGrant; // Instance endpoint for managing PromotionGrant
        public EmailEndpoint Email; // Instance endpoint for managing Email
        public LanguageEndpoint Language; // Instance endpoint for managing Language
        public TranslationEndpoint Translation; // Instance endpoint for managing Translation
        public LanguageTokenEndpoint LanguageToken; // Instance endpoint for managing LanguageToken
        public AlertEndpoint Alert; // Instance endpoint for managing Alert
        public NotificationEndpoint Notification; // Instance endpoint for managing Notification
        public NamingEndpoint Naming; // Instance endpoint for managing Naming
        public FactionAssetEndpoint FactionAsset; // Instance endpoint for managing FactionAsset
        public FactionDemographicEndpoint FactionDemographic; // Instance endpoint for managing FactionDemographic
        public AccountAssetEndpoint AccountAsset; // Instance endpoint for managing AccountAsset
        public ProcedureCategoryEndpoint ProcedureCategory; // Instance endpoint for managing ProcedureCategory
        public ProcedureEndpoint Procedure; // Instance endpoint for managing Procedure
        public StepEndpoint Step; // Instance endpoint for managing Step
        public StepMetaEndpoint StepMeta; // Instance endpoint for managing StepMeta
        public ProgramDiscussionEndpoint ProgramDiscussion; // Instance endpoint for managing ProgramDiscussion
        public ProgramEndpoint Program; // Instance endpoint for managing Program
        public ProgramRemarkEndpoint ProgramRemark; // Instance endpoint for managing ProgramRemark
        public ProgramRemarkReplyEndpoint ProgramRemarkReply; // Instance endpoint for managing ProgramRemarkReply
        public ProgramResponseEndpoint ProgramResponse; // Instance endpoint for managing ProgramResponse
        public AssignmentEndpoint Assignment; // Instance endpoint for managing Assignment
        public AssignmentMetaEndpoint AssignmentMeta; // Instance endpoint for managing AssignmentMeta
        public AssignmentResponseEndpoint AssignmentResponse; // Instance endpoint for managing AssignmentResponse
        public AssignmentResponseDataEndpoint AssignmentResponseData; // Instance endpoint for managing AssignmentResponseData
        public AccountRelationEndpoint AccountRelation; // Instance endpoint for managing AccountRelation

        /// <summary>
        /// The only endpoint exposed as a property; it is assigned in ConstructManualEndpoints, not
        /// with the core set.
        /// </summary>
        public EntityDetailsEndpoint EntityDetails { get; set; }
        #endregion

        #region Endpoints

        /// <summary>
        /// Assigned in ConstructManualEndpoints, after the core endpoints.
        /// </summary>
        public ArrangementReconcilesEndpoint ArrangementReconciles;
        public SurveyEndpoint Surveys;
        public FactionTemplatesEndpoint FactionTemplates;
        public OccasionRemarksEndpoint OccasionRemarks;
        public OccasionRemarkRepliesEndpoint OccasionRemarkReplys;
        public ProgramRemarkRepliesEndpoint ProgramRemarkReplys;
        public PrincipalFriendsEndpoint PrincipalFriends;
        public ThreadsEndpoint Threads;
        public RemarksEndpoint Remarks;
        public AssignmentsEndpoint Assignments;
        public AuthEndpoint Auth; // Instance endpoint for managing auth
        public ServerEndpoint Server; // Instance endpoint for managing the server
        public TextEndpoint Text; // Instance endpoint for managing text
        public ScraperEndpoint Scraper; // Instance endpoint for managing the scraper
        public AccountsEndpoint Accounts; // Instance endpoint for accessing list of accounts
        public PrincipalsEndpoint Principals; // Instance endpoint for accessing list of principals
        public SuzyAccountFactionsEndpoint SuzyAccountFactions; // Instance endpoint for accessing list of suzy account factions
        public StrandsEndpoint Strands; // Instance endpoint for accessing list of strands
        public FactionsEndpoint Factions; // Instance endpoint for accessing list of factions
        public SeatPackageItemsEndpoint SeatPackageItems; // Instance endpoint for accessing list of seat package items
        public DocumentsEndpoint Documents; // Instance endpoint for accessing list of documents
        public FactionSettingsEndpoint FactionSettings; // Instance endpoint for accessing list of faction settings
        public SeatPackagesEndpoint SeatPackages; // Instance endpoint for accessing list of seat packages
        public SeatTypesEndpoint SeatTypes; // Instance endpoint for accessing list of seat types
        public SeatsEndpoint Seats; // Instance endpoint for accessing list of seats
        public DocumentHistoriesEndpoint DocumentHistories; // Instance endpoint for accessing list of document histories
        public MediaEndpoint Media; // Instance endpoint for accessing media
        public PostsEndpoint Posts; // Instance endpoint for accessing list of posts
        public PredictionsEndpoint Predictions; // Instance endpoint for accessing list of predictions
        public LanguagesEndpoint Languages; // Instance endpoint for accessing list of languages
        public FeedItemsEndpoint FeedItems; // Instance endpoint for accessing list of feed items
        public TermsEndpoint Terms; // Instance endpoint for accessing list of terms
        public BulletinsEndpoint Bulletins; // Instance endpoint for accessing list of bulletins
        public CommandsEndpoint Commands; // Instance endpoint for accessing list of commands
        public PlansEndpoint Plans; // Instance endpoint for accessing list of plans
        public EntitiesEndpoint Entities; // Instance endpoint for accessing list of entities
        public DocumentCachesEndpoint DocumentCaches; // Instance endpoint for accessing list of document caches
        public TermPackagesEndpoint TermPackages; // Instance endpoint for accessing list of term packages
        public FormConfigsEndpoint FormConfigs; // Instance endpoint for accessing list of form configs
        public FormsEndpoint Forms; // Instance endpoint for accessing list of forms
        public MembersEndpoint Members; // Instance endpoint for accessing list of members
        public GroupsEndpoint Groups; // Instance endpoint for accessing list of groups
        public GroupMembersEndpoint GroupMembers; // Instance endpoint for accessing list of group members
        public PathsEndpoint Paths; // Instance endpoint for accessing list of paths
        public PinsEndpoint Pins; // Instance endpoint for accessing list of pins
        public TranslationsEndpoint Translations; // Instance endpoint for accessing list of translations
        public AlertsEndpoint Alerts; // Instance endpoint for accessing list of alerts
        public EntriesEndpoint Entries; // Instance endpoint for accessing list of entries
        public ConversationsEndpoint Conversations; // Instance endpoint for accessing list of conversations
        public MessagesEndpoint Messages; // Instance endpoint for accessing list of messages
        public ManagersEndpoint Managers; // Instance endpoint for accessing list of managers
        public GroupTargetsEndpoint GroupTargets; // Instance endpoint for accessing list of group targets
        public OccasionsEndpoint Occasions; // Instance endpoint for accessing list of occasions
        public SuzyOffersEndpoint SuzyOffers; // Instance endpoint for accessing list of suzy offers
        public SuzyRedemptionsEndpoint SuzyRedemptions; // Instance endpoint for accessing list of suzy redemptions
        public ProfilesEndpoint Profiles; // Instance endpoint for accessing list of profiles
        public ProgramsEndpoint Programs; // Instance endpoint for accessing list of programs
        public ProgramRemarksEndpoint ProgramRemarks; // Instance endpoint for accessing list of program remarks
        public ProgramDiscussionsEndpoint ProgramDiscussions; // Instance endpoint for accessing list of program discussions
        public PromotionConsumptionsEndpoint PromotionConsumptions; // Instance endpoint for accessing list of promotion consumptions
        public PinCategoriesEndpoint PinCategories; // Instance endpoint for accessing list of pin categories
        public CommentsEndpoint Comments; // Instance endpoint for accessing list of comments
        public NotificationsEndpoint Notifications; // Instance endpoint for accessing list of notifications
        public BulletinCategoriesEndpoint BulletinCategories; // Instance endpoint for accessing list of bulletin categories
        public SubscriptionEndpoint Subscriptions;
        public TopicsEndpoint Topics;
        public PathCategoriesEndpoint PathCategories; // Instance endpoint for accessing list of path categories
        public ChannelsEndpoint Channels; // Instance endpoint for accessing list of channels
        public ChannelMembersEndpoint ChannelMembers; // Instance endpoint for accessing list of channel members
        public ChannelTargetsEndpoint ChannelTargets; // Instance endpoint for accessing list of channel targets
        #endregion

        #region Statics
        /// <summary>
        /// Used when no base URL is given or a null one is passed.
        /// </summary>
        public const string API_BASE_URL = "https://service.example/api";

        /// <summary>
        /// Used as header names, not query parameters. GenerateAuthorizationHeader sends the key
        /// and signature under these names.
        /// </summary>
        public const string API_PARAM_KEY = "api_key";

        public const string API_PARAM_SIG = "api_signature";

        protected const string CRM_PARAM_KEY = "crm_key";

        protected const string CRM_PARAM_SIG = "crm_signature";
        #endregion

        /// <summary>
        /// This is the fallback for any non-positive timeout given to the async methods, and it is
        /// read when the task runs. Task.Wait treats 0 as "do not wait", so 0 here makes every
        /// unfinished request time out at once. A value of -1 waits without limit, and any value
        /// below -1 makes Wait throw ArgumentOutOfRangeException.
        /// </summary>
        public int AsyncTimeoutMillisecond;

        /// <summary>
        /// Read on every request. It may be set to null, which AddCustomHeaders treats as no
        /// headers.
        /// </summary>
        public List<KeyValuePair<string, string>> CustomHeaders { get; set; }

        public string BaseUrl;

        public string ApplicationKey;

        public string ApplicationSecret;

        protected HashedTimeSignatureGenerator SignatureGenerator { get; set; }

        protected internal Dictionary<string, object> InstanceCache { get; set; }

        #region Constructors
        /// <summary>
        /// Key and secret are empty, so GenerateAuthorizationHeader adds no api_key or
        /// api_signature header. Requests go unsigned until both fields are set, and setting them
        /// later works because headers are built per request.
        /// </summary>
        public TalrolioSDK(string baseUrl)
            : this(string.Empty, string.Empty, baseUrl)
        {
        }

        public TalrolioSDK(string applicationKey, string applicationSecret)
            : this(applicationKey, applicationSecret, API_BASE_URL)
        {
        }

        /// <summary>
        /// authInfo is read before any constructor body runs, so a null argument throws
        /// NullReferenceException here.
        /// </summary>
        public TalrolioSDK(TalrolioAuthInfo authInfo)
            : this(authInfo.ApiKey, authInfo.ApiSecret, API_BASE_URL)
        {
        }

        /// <summary>
        /// As above, a null authInfo throws before baseUrl is looked at.
        /// </summary>
        public TalrolioSDK(TalrolioAuthInfo authInfo, string baseUrl)
            : this(authInfo.ApiKey, authInfo.ApiSecret, baseUrl)
        {
        }

        /// <summary>
        /// All other constructors end here. Field order matters: settings and InstanceCache are
        /// assigned before the endpoints that receive this.
        /// </summary>
        public TalrolioSDK(string applicationKey, string applicationSecret, string baseUrl)
        {
            this.ApplicationKey = applicationKey;
            this.ApplicationSecret = applicationSecret;
            // Only null falls back to API_BASE_URL. An empty or relative string is kept here and
            // fails later in PrepareRequest, where new Uri throws UriFormatException.
            this.BaseUrl = baseUrl ?? API_BASE_URL;
            this.CustomHeaders = new List<KeyValuePair<string, string>>();
            this.SignatureGenerator = new HashedTimeSignatureGenerator();
            // 40 seconds, i.e. 40000 ms.
            this.AsyncTimeoutMillisecond = (int)TimeSpan.FromSeconds(40).TotalMilliseconds;

            // Created before any endpoint is built. Each endpoint constructor receives this while
            // construction is still under way and can only see fields assigned above this point.
            this.InstanceCache = new Dictionary<string, object>();

            // Core endpoints are built first and manual ones second, so a field assigned in both
            // keeps the manual instance; Plan is such a field.
            this.ConstructCoreEndpoints();
            this.ConstructManualEndpoints();
        }

        /// <summary>
        /// This method is virtual and called from the constructor. An override runs before any
        /// derived constructor body, so it can rely only on derived field initializers and on the
        /// base fields assigned above.
        /// </summary>
        protected virtual void ConstructCoreEndpoints()
        {
            this.GlobalSetting = new GlobalSettingEndpoint(this);
            this.Account = new AccountEndpoint(this);
            this.AccountSetting = new AccountSettingEndpoint(this);
            this.AppServer = new AppServerEndpoint(this);
            this.AppLabel = new AppLabelEndpoint(this);
            this.WebHookLog = new WebHookLogEndpoint(this);
            this.Signal = new SignalEndpoint(this);
            this.WebHookConsumer = new WebHookConsumerEndpoint(this);
            this.WebHookSelection = new WebHookSelectionEndpoint(this);
            this.WebHookEvent = new WebHookEventEndpoint(this);
            this.AppLabelSetting = new AppLabelSettingEndpoint(this);
            this.Faction = new FactionEndpoint(this);
            this.Command = new CommandEndpoint(this);
            this.FactionTracking = new FactionTrackingEndpoint(this);
            this.FactionReport = new FactionReportEndpoint(this);
            this.FactionSetting = new FactionSettingEndpoint(this);
            this.FactionPhraseTranslation = new FactionPhraseTranslationEndpoint(this);
            this.Template = new TemplateEndpoint(this);
            this.ContentBuilder = new ContentBuilderEndpoint(this);
            this.FactionTemplate = new FactionTemplateEndpoint(this);
            this.FactionFile = new FactionFileEndpoint(this);
            this.MapData = new MapDataEndpoint(this);
            this.Post = new PostEndpoint(this);
            this.Announcement = new AnnouncementEndpoint(this);
            this.FeedItem = new FeedItemEndpoint(this);
            this.FeedBack = new FeedBackEndpoint(this);
            this.Comment = new CommentEndpoint(this);
            this.CommentReply = new CommentReplyEndpoint(this);
            this.OccasionCategory = new OccasionCategoryEndpoint(this);
            this.OccasionPattern = new OccasionPatternEndpoint(this);
            this.Occasion = new OccasionEndpoint(this);
            this.OccasionItem = new OccasionItemEndpoint(this);
            this.OccasionResponse = new OccasionResponseEndpoint(this);
            this.OccasionRemark = new OccasionRemarkEndpoint(this);
            this.OccasionRemarkReply = new OccasionRemarkReplyEndpoint(this);
            this.FormConfig = new FormConfigEndpoint(this);
            this.FormConfigQuestion = new FormConfigQuestionEndpoint(this);
            this.Form = new FormEndpoint(this);
            this.FormQuestion = new FormQuestionEndpoint(this);
            this.FormResponse = new FormResponseEndpoint(this);
            this.FormResponseData = new FormResponseDataEndpoint(this);
            this.BulletinCategory = new BulletinCategoryEndpoint(this);
            this.Bulletin = new BulletinEndpoint(this);
            this.BulletinCategoryTranslation = new BulletinCategoryTranslationEndpoint(this);
            this.BulletinTranslation = new BulletinTranslationEndpoint(this);
            this.BulletinResponse = new BulletinResponseEndpoint(this);
            this.EntityTranslation = new EntityTranslationEndpoint(this);
            this.Remark = new RemarkEndpoint(this);
            this.RemarkReply = new RemarkReplyEndpoint(this);
            this.DocumentCache = new DocumentCacheEndpoint(this);
            this.Division = new DivisionEndpoint(this);
            this.Term = new TermEndpoint(this);
            this.TermMember = new TermMemberEndpoint(this);
            this.Package = new PackageEndpoint(this);
            this.PackageItem = new PackageItemEndpoint(this);
            this.TermPackage = new TermPackageEndpoint(this);
            this.Contact = new ContactEndpoint(this);
            this.PathCategory = new PathCategoryEndpoint(this);
            this.Path = new PathEndpoint(this);
            this.PathField = new PathFieldEndpoint(this);
            this.PathTitle = new PathTitleEndpoint(this);
            this.Arrangement = new ArrangementEndpoint(this);
            this.ArrangementReconcile = new ArrangementReconcileEndpoint(this);
            this.Principal = new PrincipalEndpoint(this);
            this.PrincipalPath = new PrincipalPathEndpoint(this);
            this.PrincipalRedemption = new PrincipalRedemptionEndpoint(this);
            this.PrincipalEarning = new PrincipalEarningEndpoint(this);
            this.PrincipalEarningConsumption = new PrincipalEarningConsumptionEndpoint(this);
            this.Circle = new CircleEndpoint(this);
            this.CircleMember = new CircleMemberEndpoint(this);
            this.PredictionTemplate = new PredictionTemplateEndpoint(this);
            this.Prediction = new PredictionEndpoint(this);
            this.PredictionTarget = new PredictionTargetEndpoint(this);
            this.PredictionCircle = new PredictionCircleEndpoint(this);
            this.PredictionReaction = new PredictionReactionEndpoint(this);
            this.PrincipalFriend = new PrincipalFriendEndpoint(this);
            this.PrincipalFollow = new PrincipalFollowEndpoint(this);
            this.PrincipalFriendRequest = new PrincipalFriendRequestEndpoint(this);
            this.PathStep = new PathStepEndpoint(this);
            this.StepComment = new StepCommentEndpoint(this);
            this.StepCommentReply = new StepCommentReplyEndpoint(this);
            this.PrincipalField = new PrincipalFieldEndpoint(this);
            this.PrincipalFieldData = new PrincipalFieldDataEndpoint(this);
            this.PrincipalInvite = new PrincipalInviteEndpoint(this);
            this.Prospect = new ProspectEndpoint(this);
            this.SeatType = new SeatTypeEndpoint(this);
            this.Plan = new PlanEndpoint(this);
            this.PlanSeatType = new PlanSeatTypeEndpoint(this);
            this.EntityKind = new EntityKindEndpoint(this);
            this.Entity = new EntityEndpoint(this);
            this.EntityDetail = new EntityDetailEndpoint(this);
            this.Product = new ProductEndpoint(this);
            this.ProductImage = new ProductImageEndpoint(this);
            this.ProductSeatType = new ProductSeatTypeEndpoint(this);
            this.GrantedTerm = new GrantedTermEndpoint(this);
            this.Seat = new SeatEndpoint(this);
            this.SeatMessage = new SeatMessageEndpoint(this);
            this.SeatPackage = new SeatPackageEndpoint(this);
            this.SeatPackageItem = new SeatPackageItemEndpoint(this);
            this.SeatPackageItemData = new SeatPackageItemDataEndpoint(this);
            this.DocumentHistory = new DocumentHistoryEndpoint(this);
            this.DocumentSigner = new DocumentSignerEndpoint(this);
            this.Member = new MemberEndpoint(this);
            this.Project = new ProjectEndpoint(this);
            this.ProjectSetting = new ProjectSettingEndpoint(this);
            this.Release = new ReleaseEndpoint(this);
            this.LoginHistory = new LoginHistoryEndpoint(this);
            this.ImpersonateHistory = new ImpersonateHistoryEndpoint(this);
            this.Conversation = new ConversationEndpoint(this);
            this.ConversationReceipt = new ConversationReceiptEndpoint(this);
            this.ConversationResponse = new ConversationResponseEndpoint(this);
            this.Message = new MessageEndpoint(this);
            this.MessageReceipt = new MessageReceiptEndpoint(this);
            this.Group = new GroupEndpoint(this);
            this.GroupTarget = new GroupTargetEndpoint(this);
            this.GroupMember = new GroupMemberEndpoint(this);
            this.Channel = new ChannelEndpoint(this);
            this.ChannelTarget = new ChannelTargetEndpoint(this);
            this.ChannelMember = new ChannelMemberEndpoint(this);
            this.ContentSource = new ContentSourceEndpoint(this);
            this.Topic = new TopicEndpoint(this);
            this.TopicDesignation = new TopicDesignationEndpoint(this);
            this.TopicTag = new TopicTagEndpoint(this);
            this.TopicResponse = new TopicResponseEndpoint(this);
            this.Thread = new ThreadEndpoint(this);
            this.ThreadResponse = new ThreadResponseEndpoint(this);
            this.Entry = new EntryEndpoint(this);
            this.EntryFile = new EntryFileEndpoint(this);
            this.EntryResponse = new EntryResponseEndpoint(this);
            this.EntryReply = new EntryReplyEndpoint(this);
            this.PinCategory = new PinCategoryEndpoint(this);
            this.Pin = new PinEndpoint(this);
            this.Participant = new ParticipantEndpoint(this);
            this.Manager = new ManagerEndpoint(this);
            this.FactionAccount = new FactionAccountEndpoint(this);
            this.SuzyAccount = new SuzyAccountEndpoint(this);
            this.SuzyAccountFaction = new SuzyAccountFactionEndpoint(this);
            this.SuzyMissionResponse = new SuzyMissionResponseEndpoint(this);
            this.SuzyActionResponse = new SuzyActionResponseEndpoint(this);
            this.SuzyOffer = new SuzyOfferEndpoint(this);
            this.SuzyRedemption = new SuzyRedemptionEndpoint(this);
            this.SuzyRedemptionLine = new SuzyRedemptionLineEndpoint(this);
            this.Profile = new ProfileEndpoint(this);
            this.ProfileField = new ProfileFieldEndpoint(this);
            this.ProfileFieldData = new ProfileFieldDataEndpoint(this);
            this.Invite = new InviteEndpoint(this);
            this.Promotion = new PromotionEndpoint(this);
            this.PromotionConsumption = new PromotionConsumptionEndpoint(this);
            this.PromotionGrant = new PromotionGrantEndpoint(this);
            this.Email = new EmailEndpoint(this);
            this.Language = new LanguageEndpoint(this);
            this.Translation = new TranslationEndpoint(this);
            this.LanguageToken = new LanguageTokenEndpoint(this);
            this.Alert = new AlertEndpoint(this);
            this.Notification = new NotificationEndpoint(this);
            this.Naming = new NamingEndpoint(this);
            this.FactionAsset = new FactionAssetEndpoint(this);
            this.FactionDemographic = new FactionDemographicEndpoint(this);
            this.AccountAsset = new AccountAssetEndpoint(this);
            this.ProcedureCategory = new ProcedureCategoryEndpoint(this);
            this.Procedure = new ProcedureEndpoint(this);
            this.Step = new StepEndpoint(this);
            this.StepMeta = new StepMetaEndpoint(this);
            this.ProgramDiscussion = new ProgramDiscussionEndpoint(this);
            this.Program = new ProgramEndpoint(this);
            this.ProgramRemark = new ProgramRemarkEndpoint(this);
            this.ProgramRemarkReply = new ProgramRemarkReplyEndpoint(this);
            this.ProgramResponse = new ProgramResponseEndpoint(this);
            this.Assignment = new AssignmentEndpoint(this);
            this.AssignmentMeta = new AssignmentMetaEndpoint(this);
            this.AssignmentResponse = new AssignmentResponseEndpoint(this);
            this.AssignmentResponseData = new AssignmentResponseDataEndpoint(this);
            this.AccountRelation = new AccountRelationEndpoint(this);
        }

        /// <summary>
        /// Runs after ConstructCoreEndpoints, under the same constructor-time rules for overrides.
        /// </summary>
        protected virtual void ConstructManualEndpoints()
        {
            this.ArrangementReconciles = new ArrangementReconcilesEndpoint(this);
            this.Surveys = new SurveyEndpoint(this);
            this.FactionTemplates = new FactionTemplatesEndpoint(this);
            this.OccasionRemarks = new OccasionRemarksEndpoint(this);
            this.OccasionRemarkReplys = new OccasionRemarkRepliesEndpoint(this);
            this.ProgramRemarkReplys = new ProgramRemarkRepliesEndpoint(this);

            this.Plan = new PlanEndpoint(this);

            PrincipalFriends = new PrincipalFriendsEndpoint(this);
            this.Threads = new ThreadsEndpoint(this);
            this.Remarks = new RemarksEndpoint(this);
            this.Assignments = new AssignmentsEndpoint(this);

            this.Auth = new AuthEndpoint(this);
            this.Server = new ServerEndpoint(this);
            this.Text = new TextEndpoint(this);
            this.Scraper = new ScraperEndpoint(this);
            this.Accounts = new AccountsEndpoint(this);
            this.Principals = new PrincipalsEndpoint(this);
            this.SuzyAccountFactions = new SuzyAccountFactionsEndpoint(this);
            this.Factions = new FactionsEndpoint(this);
            this.SeatPackageItems = new SeatPackageItemsEndpoint(this);
            this.Documents = new DocumentsEndpoint(this);
            this.FactionSettings = new FactionSettingsEndpoint(this);
            this.SeatPackages = new SeatPackagesEndpoint(this);
            this.SeatTypes = new SeatTypesEndpoint(this);
            this.Seats = new SeatsEndpoint(this);
            this.DocumentHistories = new DocumentHistoriesEndpoint(this);
            this.Media = new MediaEndpoint(this);
            this.Posts = new PostsEndpoint(this);
            this.Predictions = new PredictionsEndpoint(this);
            this.Languages = new LanguagesEndpoint(this);
            this.FeedItems = new FeedItemsEndpoint(this);
            this.Terms = new TermsEndpoint(this);
            this.Bulletins = new BulletinsEndpoint(this);
            this.Commands = new CommandsEndpoint(this);
            // Set here rather than in ConstructCoreEndpoints, even though it sits in the instance
            // region.
            this.EntityDetails = new EntityDetailsEndpoint(this);
            this.Plans = new PlansEndpoint(this);
            this.Entities = new EntitiesEndpoint(this);
            this.DocumentCaches = new DocumentCachesEndpoint(this);
            this.TermPackages = new TermPackagesEndpoint(this);
            this.FormConfigs = new FormConfigsEndpoint(this);
            this.Forms = new FormsEndpoint(this);
            this.Members = new MembersEndpoint(this);
            this.Groups = new GroupsEndpoint(this);
            this.GroupMembers = new GroupMembersEndpoint(this);
            this.Paths = new PathsEndpoint(this);
            this.Pins = new PinsEndpoint(this);
            this.Translations = new TranslationsEndpoint(this);
            this.Alerts = new AlertsEndpoint(this);
            this.Entries = new EntriesEndpoint(this);
            this.Conversations = new ConversationsEndpoint(this);
            this.Messages = new MessagesEndpoint(this);
            this.Managers = new ManagersEndpoint(this);
            this.GroupTargets = new GroupTargetsEndpoint(this);
            this.Occasions = new OccasionsEndpoint(this);
            this.SuzyOffers = new SuzyOffersEndpoint(this);
            this.SuzyRedemptions = new SuzyRedemptionsEndpoint(this);
            this.Profiles = new ProfilesEndpoint(this);
            this.Programs = new ProgramsEndpoint(this);
            this.ProgramRemarks = new ProgramRemarksEndpoint(this);
            this.ProgramDiscussions = new ProgramDiscussionsEndpoint(this);
            this.PromotionConsumptions = new PromotionConsumptionsEndpoint(this);
            this.PinCategories = new PinCategoriesEndpoint(this);
            this.Comments = new CommentsEndpoint(this);
            this.Notifications = new NotificationsEndpoint(this);
            this.BulletinCategories = new BulletinCategoriesEndpoint(this);
            this.Subscriptions = new SubscriptionEndpoint(this);
            this.Topics = new TopicsEndpoint(this);
            this.PathCategories = new PathCategoriesEndpoint(this);
            this.Channels = new ChannelsEndpoint(this);
            this.ChannelMembers = new ChannelMembersEndpoint(this);
            this.ChannelTargets = new ChannelTargetsEndpoint(this);
            this.Strands = new StrandsEndpoint(this);
        }
        #endregion



        #region Execution
        /// <summary>
        /// Each call builds its own client, so the default headers added in PrepareRequest apply to
        /// this request only. They reflect the key, secret and CustomHeaders as they are at call
        /// time.
        /// </summary>
        public IRestResponse Execute(RestRequest request)
        {
            RestClient client = new RestClient();

            this.PrepareRequest(client, request);

            // This call has no timeout of its own from this class; AsyncTimeoutMillisecond applies
            // only to the async methods.
            var response = client.Execute(request);

            this.ValidateResponse(response);

            return response;
        }

        public T Execute<T>(RestRequest request) where T : new()
        {
            RestClient client = new RestClient();

            this.PrepareRequest(client, request);

            // RestSharp deserializes into T here. A body it cannot read sets ErrorException, which
            // ValidateResponse turns into an ApplicationException.
            var response = client.Execute<T>(request);

            this.ValidateResponse(response);

            return response.Data;
        }

        /// <summary>
        /// With a null token the inner request cannot be cancelled and ends only by completing,
        /// failing or timing out.
        /// </summary>
        public Task<IRestResponse> ExecuteAsync(RestRequest request, CancellationToken? token = null)
        {
            return this.ExecuteAsync(request, this.AsyncTimeoutMillisecond, token);
        }

        /// <summary>
        /// A non-positive milliSecondTimeout means "use AsyncTimeoutMillisecond". The token reaches
        /// only the HTTP call; once it cancels that call, the inner task completes and Wait throws.
        /// </summary>
        public Task<IRestResponse> ExecuteAsync(RestRequest request, int milliSecondTimeout, CancellationToken? token = null)
        {
            return Task.Run(() =>
            {
                // Read inside the task, so a change to AsyncTimeoutMillisecond made before the
                // task starts is picked up.
                if (milliSecondTimeout <= 0)
                {
                    milliSecondTimeout = this.AsyncTimeoutMillisecond;
                }

                var t = this.ExecuteAsyncInternal(request, token);

                // Wait blocks a pool thread for the whole request. If t faults or is cancelled,
                // Wait throws an AggregateException, so the returned task fails with that wrapper.
                // An awaiting caller must look at InnerException to find the EndpointException or
                // TaskCanceledException.
                bool success = t.Wait(milliSecondTimeout);
                // A false result does not cancel t. The request keeps running and its later result
                // or exception is never seen by the caller, and the token passed in is not
                // cancelled either.
                if (success)
                {
                    return t.Result;
                }
                else
                {
                    // The 504 status is set locally; no server returned it. With the default of
                    // 40000 ms, a reply that would arrive after 40 seconds is reported this way.
                    throw new EndpointTimeoutException(System.Net.HttpStatusCode.GatewayTimeout, "Error communicating with server, connection timed out.");
                }
            });
        }

        public Task<T> ExecuteAsync<T>(RestRequest request, CancellationToken? token = null) where T : new()
        {
            return this.ExecuteAsync<T>(request, this.AsyncTimeoutMillisecond, token);
        }

        /// <summary>
        /// Same rules as the untyped overload: failures arrive wrapped in AggregateException, and a
        /// timeout leaves the request running.
        /// </summary>
        public Task<T> ExecuteAsync<T>(RestRequest request, int milliSecondTimeout, CancellationToken? token = null) where T : new()
        {
            return Task.Run(() =>
            {
                if (milliSecondTimeout <= 0)
                {
                    milliSecondTimeout = this.AsyncTimeoutMillisecond;
                }

                var t = this.ExecuteAsyncInternal<T>(request, token);

                // Blocks a pool thread until the typed call finishes or the timeout passes.
                bool success = t.Wait(milliSecondTimeout);
                if (success)
                {
                    return t.Result;
                }
                else
                {
                    throw new EndpointTimeoutException(System.Net.HttpStatusCode.GatewayTimeout, "Error communicating with server, connection timed out.");
                }
            }
            );
        }

        /// <summary>
        /// There is no token here; a download ends only by completing, failing or timing out.
        /// </summary>
        public Task<byte[]> DownloadAsync(RestRequest request)
        {
            return this.DownloadAsync(request, this.AsyncTimeoutMillisecond);
        }

        public Task<byte[]> DownloadAsync(RestRequest request, int milliSecondTimeout)
        {
            return Task.Run(() =>
            {
                if (milliSecondTimeout <= 0)
                {
                    milliSecondTimeout = this.AsyncTimeoutMillisecond;
                }

                var t = this.DownloadInternal(request);

                // On timeout the download keeps running and its bytes are discarded.
                bool success = t.Wait(milliSecondTimeout);
                if (success)
                {
                    return t.Result;
                }
                else
                {
                    throw new EndpointTimeoutException(System.Net.HttpStatusCode.GatewayTimeout, "Error communicating with server, connection timed out.");
                }
            });
        }

        /// <summary>
        /// Runs for every request on a fresh client. BaseUrl is parsed here rather than in the
        /// constructor, so a changed value applies to the next call and a bad value fails only at
        /// that point.
        /// </summary>
        protected virtual void PrepareRequest(RestClient client, RestRequest request)
        {
            client.BaseUrl = new Uri(this.BaseUrl);

            // Every request is sent as JSON with the Newtonsoft-based serializer, replacing
            // whatever format or serializer the caller set on it.
            request.RequestFormat = DataFormat.Json;

            request.JsonSerializer = new NewtonSoftSerializer();

            // Auth headers are added before custom headers, and both are client defaults rather
            // than request parameters.
            this.AddAuthorizationHeaders(client, request);

            this.AddCustomHeaders(client, request);
        }

        /// <summary>
        /// Validation runs before RawBytes is returned, so an error status throws instead of
        /// handing back the error body as content.
        /// </summary>
        protected virtual async Task<byte[]> DownloadInternal(RestRequest request)
        {
            RestClient client = new RestClient();

            this.PrepareRequest(client, request);

            var response = await client.ExecuteTaskAsync(request);

            this.ValidateResponse(response);

            return response.RawBytes;
        }

        protected virtual async Task<IRestResponse> ExecuteAsyncInternal(RestRequest request, CancellationToken? token)
        {
            RestClient client = new RestClient();

            this.PrepareRequest(client, request);

            this.LogRequest(request);

            IRestResponse response = null;

            // With a token the overload that can cancel the HTTP call is used; without one the
            // plain overload runs.
            if (token.HasValue)
            {
                response = await client.ExecuteTaskAsync(request, token.Value);
            }
            else
            {
                response = await client.ExecuteTaskAsync(request);
            }
            // A failing status throws here, so it never reaches the caller as a normal response.
            this.ValidateResponse(response);

            return response;
        }

        protected virtual async Task<T> ExecuteAsyncInternal<T>(RestRequest request, CancellationToken? token) where T : new()
        {
            RestClient client = new RestClient();

            this.PrepareRequest(client, request);

            this.LogRequest(request);

            IRestResponse response = null;

            if (token.HasValue)
            {
                response = await client.ExecuteTaskAsync(request, token.Value);
            }
            else
            {
                response = await client.ExecuteTaskAsync(request);
            }
            // Validated before deserializing, so an error body is never read as T.
            this.ValidateResponse(response);

            // This path deserializes the raw content with JsonConvert, while Execute<T> uses
            // RestSharp's own deserializer, so the sync and async typed calls can map the same
            // JSON differently. An empty body, as with NoContent, yields the default of T (null
            // for a class) rather than a new T.
            var result = JsonConvert.DeserializeObject<T>(response.Content);

            return result;
        }

        #endregion

        #region Request prepartion helper methods
        /// <summary>
        /// Adds the custom headers to the client.
        /// </summary>
        /// <param name="client"></param>
        /// <param name="request"></param>
        protected virtual void AddCustomHeaders(RestClient client, RestRequest request)
        {
            // CustomHeaders has a public setter and may be null, which counts as no headers. The
            // list is enumerated here, so changing it from another thread while a request is being
            // prepared can throw InvalidOperationException.
            if (this.CustomHeaders != null)
            {
                foreach (var header in this.CustomHeaders)
                {
                    // Entries with a null or empty key are skipped, while a null value is passed
                    // on as is.
                    if (!string.IsNullOrEmpty(header.Key))
                    {
                        client.AddDefaultHeader(header.Key, header.Value);
                    }
                }
            }
        }

        protected virtual void AddAuthorizationHeaders(RestClient client, RestRequest request)
        {
            foreach (var header in this.GenerateAuthorizationHeader())
            {
                client.AddDefaultHeader(header.Key, header.Value);
            }
        }

        /// <summary>
        /// Builds a new list on every call, so each request carries a freshly computed signature.
        /// </summary>
        public virtual List<KeyValuePair<string, string>> GenerateAuthorizationHeader()
        {
            List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
            // Both key and secret must be non-empty. With either one missing the list stays empty
            // and no auth header is sent at all.
            if (!string.IsNullOrEmpty(this.ApplicationKey) && !string.IsNullOrEmpty(this.ApplicationSecret))
            {
                headers.Add(new KeyValuePair<string, string>(API_PARAM_KEY, this.ApplicationKey));
                // The secret goes only into the signature and is never sent as a header value
                // itself.
                headers.Add(new KeyValuePair<string, string>(API_PARAM_SIG, SignatureGenerator.CreateSignature(this.ApplicationKey, this.ApplicationSecret)));
            }

            return headers;
        }

        /// <summary>
        /// Any status outside the six listed throws, including every 4xx and 5xx and all 3xx codes
        /// except 304.
        /// </summary>
        protected virtual void ValidateResponse(IRestResponse response)
        {
            switch (response.StatusCode)
            {
                case System.Net.HttpStatusCode.OK:
                case System.Net.HttpStatusCode.Created:
                case System.Net.HttpStatusCode.Accepted:
                case System.Net.HttpStatusCode.NoContent:
                case System.Net.HttpStatusCode.NotModified:
                // NotModified and Continue pass like the 2xx codes. Their bodies are usually
                // empty, so typed callers must allow for an empty result.
                case System.Net.HttpStatusCode.Continue:
                    break;
                default:
                    // A request that never got a response has StatusCode 0 and fails here as an
                    // EndpointException. The ErrorException check below therefore only sees
                    // accepted statuses, such as a 200 whose body could not be read.
                    throw new EndpointException(response.StatusCode, response.StatusDescription);
            }

            // RestSharp's error is kept as InnerException.
            if (response.ErrorException != null)
            {
                throw new ApplicationException("Error retrieving response.  Check inner details for more info.", response.ErrorException);
            }
        }

        protected void LogRequest(RestRequest request)
        {
        }
        #endregion
    }
}
