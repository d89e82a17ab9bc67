/*
 * Declares shared contract types for the SDK and holds no logic: one interface for looking up text
 * by token, two interfaces that only declare properties, and a large set of enums spread over the
 * root, Models and Models.Responses namespaces. No type here keeps state or calls another, so
 * there is no call order to keep. Each enum sets every number explicitly, and casts between an
 * enum and an integer use those numbers, so renumbering or reusing a value changes what every
 * stored or cast integer means.
 */
using System;
namespace Talrolio.SDK {
    /// <summary>
    /// Only the signature is fixed here. Callers pass a token and a fallback string, and what comes
    /// back for an unknown token is up to each implementer.
    /// </summary>
    public interface ILocalizeText {
        string GetLocalizedText(string token, string defaultText);
    }
    /// <summary>
    /// The numbers have a gap: no member uses 11 or 12. Casting 11 to this type still gives a
    /// value, but it has no name and Enum.IsDefined returns false for it.
    /// </summary>
    public enum UIContentType {
        /// <summary>
        /// More is the only negative member. A default or zero-initialised UIContentType is
        /// Bulletins (0), not More.
        /// </summary>
        More=-1,
        Bulletins=0,
        Documents=1,
        Forms=2,
        Occasions=3,
        Conversations=4,
        Programs=5,
        /// <summary>
        /// Passing true makes any use of Pins in source a compile error. The value 6 still exists,
        /// so casting 6 to this type still produces it, and 6 should not be given to a new member.
        /// </summary>
        [System.ObsoleteAttribute("no longer supported", true)]
        Pins=6,
        Directory=7,
        Groups=8,
        Social=9,
        Notifications=10,
        Forum=13,
        /// <summary>
        /// Stack_n equals 13 + n here, so Stack_1 is 14 and Stack_6 is 19. Inserting a member
        /// inside such a run would force every later number to be set by hand.
        /// </summary>
        Stack_1=14,
        Stack_2=15,
        Stack_3=16,
        Stack_4=17,
        Stack_5=18,
        Stack_6=19,
        Paths=20,
        Entity_1=21,
        Entity_2=22,
        Entity_3=23,
        Rewards=24,
        /// <summary>
        /// The numbered runs follow the same pattern: Topic_n is 24 + n, ForumGroup_n is 30 + n,
        /// Group_n is 37 + n, Map_n is 40 + n and CollectionBundle_n is 44 + n.
        /// </summary>
        Topic_1=25,
        Topic_2=26,
        Topic_3=27,
        Topic_4=28,
        Topic_5=29,
        Topic_6=30,
        ForumGroup_1=31,
        ForumGroup_2=32,
        ForumGroup_3=33,
        ForumGroup_4=34,
        ForumGroup_5=35,
        ForumGroup_6=36,
        /// <summary>
        /// ForumGroup_Catch takes the next number after ForumGroup_6, which is 37.
        /// </summary>
        ForumGroup_Catch=37,
        Group_1=38,
        Group_2=39,
        Group_3=40,
        Map_1=41,
        Map_2=42,
        Map_3=43,
        Collections=44,
        CollectionBundle_1=45,
        CollectionBundle_2=46,
        CollectionBundle_3=47,
        CollectionBundle_4=48,
        CollectionBundle_5=49,
        CollectionBundle_6=50,
        Programs_Competition=51,
        Programs_Permalink=52,
        /// <summary>
        /// Empty is the highest value in this enum, so a new member would take 54 or a number in
        /// the 11–12 gap.
        /// </summary>
        Empty=53,
    }
}
namespace Talrolio.SDK.Models {
    /// <summary>
    /// The default value of an AlertLevel field is Informational, because that member is 0.
    /// </summary>
    public enum AlertLevel { Informational=0,Critical=1 }
    public enum AnnouncementAction { Url=0,Email=1,Phone=2,Bulletin=3,Occasion=4 }
    public enum AnnouncementLayout { Informational=0,Important=1,System=2 }
    public enum ApprovalFlow { AutoApprove=0,StaffApproval=1,APIApproval=2 }
    public enum ArrangementStatus { PendingAcceptance=0,Accepting=1,Active=2,Incomplete=3,IncompleteExpired=4,Trialing=5,PastDue=6,Canceled=7,Unpaid=8 }
    public enum AssetType { Image=0,Video=1,File=2,Media=3 }
    public enum AttendingType { Attending=0,Tentative=1,Declined=2 }
    /// <summary>
    /// Recent is -1, so it sits apart from the entity members, which run from 0 to 10.
    /// </summary>
    public enum BadgeEntity { Recent=-1,Bulletin=0,BulletinResponse=1,AssignmentResponse=2,Occasion=3,OccasionResponse=4,SeatPackage=5,Assignment=6,Form=7,FormResponse=8,Conversation=9,ConversationReceipt=10 }
    public enum BuilderTarget { Occasion=0,Bulletin=1 }
    /// <summary>
    /// The attribute passes false, so Member only raises a compiler warning and can still be used,
    /// unlike the error-level Pins. The same holds for FeedItemScope.Member and FormScope.Member.
    /// </summary>
    public enum BulletinScope { Faction=0,Principal=1,Project=2,Term=3,[System.ObsoleteAttribute("Not Used", false)]Member=4,Account=5,Group=6,Occasion=7,AdhocAccount=8,AdhocPrincipal=9,AdhocTerm=10,AdhocGroup=11 }
    /// <summary>
    /// Member names mix lower case and PascalCase. Enum.Parse is case-sensitive by default, so
    /// "text" parses here but "Text" does not.
    /// </summary>
    public enum BulletinSectionKind { text=0,bullet_text=1,header=2,image=3,button=4,video=5,bullet_number=6,ImageDecorated=7,ImageUrl=8,TextBulletSmall=9,Quote=10,SubHeading=11 }
    public enum BulletinType { Passive=0,Accept=1,Respond=2 }
    public enum ChannelMemberRole { Reader=0,Writer=1,Leader=2 }
    public enum ChannelTargetKind { Principal=0,Account=1,Term=2 }
    public enum CircleRole { Owner=0,Member=1 }
    public enum CommandTarget { None=0,Account=1,Principal=2,Term=3,Group=4 }
    public enum CompletionType { Pending=0,Completed=1,Skipped=2 }
    public enum Dependency { None=0,Post=1,Bulletin=2,Program=3,Entry=4,Occasion=5,Topic=6,Thread=7,Message=8,SuzyOffer=9 }
    /// <summary>
    /// This enum has the same names and numbers as ReportMechanism but is a separate type.
    /// Converting between the two needs a cast, and a cast through int keeps the meaning only while
    /// the numbers stay aligned.
    /// </summary>
    public enum EntityReportMechanism { Self=0,Admin=1,API=2,Engagement=3 }
    public enum FactionReportKind { Custom=0,PayoutReconciliation=1 }
    public enum FeedItemScope { Global=0,Faction=1,Principal=2,Project=3,Term=4,[System.ObsoleteAttribute("Not Used", false)]Member=5,Account=6,Group=7,Participant=8,OnlyThem=9,Subscriber=10,Follower=11 }
    public enum FeedItemStatus { Allowed=0,ApprovalRequired=1,Removed=2 }
    public enum FeedItemType { Post=0 }
    public enum FieldType { Text=0,Number=1,Date=2,YesNo=3,Email=4,Phone=5,DropDown=6 }
    public enum FormAttachmentType { Principal=0,Member=1,Account=2 }
    public enum FormExecutionType { Report=0,Live=1,Recurring=2,Action=3,Editable=4 }
    public enum FormFlowType { Standard=0,AdHoc=1,OnDemand=2 }
    public enum FormIntent { User=0,Generated=1 }
    public enum FormOptionKind { Text=0,Date=1,Number=2,SingleChoice=3,MultipleChoice=4,Email=5,PhotoUpload=6,STRING=7 }
    public enum FormScope { Faction=0,Term=1,Principal=2,[System.ObsoleteAttribute("Not Used", false)]Member=3,Account=4,Group=5 }
    public enum FormSectionKind { text=0,bullet_text=1,header=2,image=3,button=4,form_question=5 }
    /// <summary>
    /// This enum matches ChannelMemberRole for 0 to 2 and adds Admin as 3.
    /// </summary>
    public enum GroupMemberRole { Reader=0,Writer=1,Leader=2,Admin=3 }
    /// <summary>
    /// It has the same members and numbers as ChannelTargetKind.
    /// </summary>
    public enum GroupTargetKind { Principal=0,Account=1,Term=2 }
    public enum GroupVisibilityHelper { NeverHidden=0,AlwaysHidden=1,HiddenIfNonMember=2 }
    /// <summary>
    /// Declares a single readable and writable 64-bit identifier.
    /// </summary>
    public interface IItemID {
        long item_id { get; set; }
    }
    /// <summary>
    /// Declares three settable properties: the annotations, the annotated items and the plain text
    /// of a section.
    /// </summary>
    public interface ITranslatedSection {
        TextAnnotation[] annotations { get; set; }
        AnnotatedTextItem[] items { get; set; }
        string text { get; set; }
    }
    public enum Intent { System=0,Post=1 }
    public enum InteractionMode { Comments=0,Discussion=1,Forum=2 }
    public enum InviteType { Administrator=0,Leader=1,Assistant=2 }
    public enum ManagerType { Owner=0,Administrator=1,Leader=2,Assistant=3 }
    public enum MarkdownSectionKind { text=0,bullet_text=1,header=2,image=3,block_quote=4,video=5,bullet_number=6,divider=7,code_block=8,Markdown=9 }
    public enum MediaTarget { unspecified=0,faction=1,account=2,post=3,form=4,conversation=5 }
    public enum MemberType { Principal=0,Delegate=1,Associate=2 }
    public enum MessagePolicy { ToOrganizer=0,ToTermMember=1,ToFactionMember=2 }
    /// <summary>
    /// The values run without gaps from 0 to 59, so the next free number is 60.
    /// </summary>
    public enum NotificationIntent { Generic=0,FormAdded=1,FormChanged=2,SeatPackageAdded=3,BulletinsAdded=4,InstantRemark=5,InstantComment=6,InstantMessage=7,InstantRemarkAddedOwner=8,InstantRemarkAddedParticipating=9,InstantCommentAddedOwner=10,InstantCommentAddedParticipating=11,ProgramsAdded=12,InstantProgramRemark=13,InstantProgramRemarkAddedOwner=14,InstantProgramRemarkAddedParticipating=15,InstantProgramRemarkReply=16,InstantProgramRemarkReplyAddedOwner=17,InstantThreadAddedFollowing=18,InstantEntry=19,InstantEntryAddedFollowing=20,InstantFeedItem=21,InstantOccasionRemark=22,InstantOccasionRemarkAddedParticipating=23,InstantOccasionRemarkReply=24,InstantOccasionRemarkReplyAddedOwner=25,InstantEarning=26,InstantSubscription=27,InstantOccasionRemarkAddedOwner=28,InstantPushTest=29,EntityStarted=30,EntityFinished=31,NewConversation=32,NewParticipant=33,NewReply=34,NewReaction=35,NewProgramComment=36,NewProgramReaction=37,NewOccasion=38,NewOccasionComment=39,OpenFormResponseView=40,OpenFormView=41,OpenProgramView=42,OpenThreadView=43,OpenDiscussionView=44,OpenThreadCommentView=45,OpenDiscussionCommentView=46,OpenDiscussionRemarkCommentView=47,OpenFormResponseCommentView=48,OpenFormResponseReviewedView=49,OpenFormResponseUpdatedView=50,OpenProgramResponseReviewedView=51,OpenProgramResponseCommentView=52,OpenProgramResponseUpdatedView=53,OpenProgramAssignmentOccasionResponseUpdatedView=54,OpenProgramAssignmentOccasionResponseReviewedView=55,OpenOccasionResponseCommentView=56,OpenOccasionResponseReviewedView=57,OpenWorkForceOccasionResponseUpdatedView=58,OpenWorkForceOccasionResponseReviewedView=59 }
    public enum OccasionKind { Event=0,Schedule=1,Link=2,Outing=3,Invitation=4 }
    /// <summary>
    /// Last follows Fourth as 4, so a month's final matching weekday has its own value apart from
    /// the four counted positions.
    /// </summary>
    public enum OccasionMonthOrdinal { First=0,Second=1,Third=2,Fourth=3,Last=4 }
    public enum OccasionRecurrence { None=0,Daily=1,Weekly=2,MonthlyDate=3,MonthlyDayOfWeek=4 }
    public enum OccasionScope { Faction=0,Project=1,Term=2,Group=3 }
    public enum OccasionSectionKind { text=0,bullet_text=1,header=2,image=3,button=4,video=5,bullet_number=6,Section=7 }
    public enum OccasionStatus { Pending=0,Active=1,Cancelled=2 }
    /// <summary>
    /// Each weekday has its own bit, so days can be combined. For example, Monday | Wednesday is 2
    /// | 8 = 10, and all seven days together make 127. A value of 0 has no name and means no day is
    /// set; HasFlag checks a single day.
    /// </summary>
    [System.FlagsAttribute]
    public enum OccasionWeekday { Sunday=1,Monday=2,Tuesday=4,Wednesday=8,Thursday=16,Friday=32,Saturday=64 }
    public enum ParticipantType { Collaborater=0,Owner=1 }
    public enum PathScope { Faction=0,Term=1,Principal=2,Occasion=3,Group=4 }
    public enum PermanenceKind { Standard=0,Dismissable=1 }
    public enum PlanKind { Ongoing=0,Anchored=1,Period=2 }
    public enum PostType { Text=0,Image=1,Video=2 }
    public enum PredictionOpinion { Undeclared=0,Moot=1,Correct=2,Incorrect=3 }
    public enum PredictionOutcome { Pending=0,Moot=1,Correct=2,Incorrect=3,Disputed=4 }
    public enum PredictionPrivacy { Self=0,Target=1,Circle=2,Global=3 }
    public enum PredictionTargetKind { Textual=0,Principal=1,Circle=2 }
    public enum ProgramExecution { Assigned=0,OnDemand=1 }
    public enum ProgramScope { Faction=0,Term=1,Principal=2,Group=3 }
    public enum ProgramSectionKind { text=0,bullet_text=1,header=2,image=3,button=4,video=5,bullet_number=6 }
    public enum ProjectStatus { Enabled=0,Disabled=1 }
    public enum ProjectType { Standard=0 }
    public enum PromotionGrantType { MakeStaff=0,MakeMember=1,MakePrincipalAndMember=2,MakePrincipalSeatAndMember=3,MakeFactionPrincipalSeatAndMember=4 }
    public enum PublicityLevel { StaffOnly=0,StaffAndMember=1,AnyoneInFaction=2 }
    public enum ReportMechanism { Self=0,Admin=1,API=2,Engagement=3 }
    public enum SettingsArea { Global=0,Subscription=1 }
    public enum ShipKitStatus { error=0,invalid=1,valid=2 }
    /// <summary>
    /// Cancelled is -1 and the other members rise from 0 to 3. A default SignStatus is therefore
    /// Assigned.
    /// </summary>
    public enum SignStatus { Cancelled=-1,Assigned=0,Sent=1,Viewed=2,Signed=3 }
    public enum SignalAction { UserGenerated=0 }
    public enum SignalEntity { None=0,Faction=1,FeedItem=2,Bulletin=3,Form=4,FormResponse=5,Occasion=6,Principal=7,Account=8,Arrangement=9 }
    /// <summary>
    /// Prohibited is -1, so a zero-initialised SocialPolicy is Allowed.
    /// </summary>
    public enum SocialPolicy { Prohibited=-1,Allowed=0,TextOnly=1,PhotoOnly=2,VideoOnly=3,GroupsOnly=4 }
    public enum StepAccumulation { Count=0,WinLoss=1,WinLossDraw=2 }
    public enum StepRequestKind { None=0,Text=1,NameSuffix=2,NamePrefix=3 }
    /// <summary>
    /// The values run without gaps from None (0) to Unit (13).
    /// </summary>
    public enum StepResponseKind { None=0,Text=1,Numeric=2,Image=3,Video=4,Phone=5,Attestation=6,Cederom=7,VideoChat=8,ChooseOne=9,ChooseMany=10,Date=11,Location=12,Unit=13 }
    public enum SuzyAccountStatus { FillingProfile=0,Enabled=1,Disabled=2,Active=3,Discovery=4,ReterminedOut=5 }
    public enum SuzyFeedbackIntent { Unspecified=0,FactSelf=1,FactSomeone=2,FactSomething=3,OpinionSelf=4,OpinionSomeone=5,OpinionSomething=6,Custom=7 }
    public enum SuzyFeedbackQuality { Acceptable=0,Offensive=1,Invasive=2,Inappropriate=3,Other=4,Unsupported=5,Unrelated=6 }
    public enum SuzyRedemptionStatus { Preparing=0,Processing=1,Success=2,Fail=3 }
    public enum TemplateKind { AdminEmail=0,MemberEmail=1 }
    public enum TermKind { Standard=0,Staging=1 }
    public enum TermMemberRole { Reader=0,Organizer=1,Owner=2 }
    public enum TopicFlag { Normal=0,Important=1,Notice=2,Warning=3,Success=4 }
    public enum TopicPermission { Normal=0,ReadOnly=1,Moderator=2,Admin=3 }
    public enum TopicScope { Faction=0,Principal=1,Project=2,Term=3,Program=4,Group=5,Occasion=6 }
    /// <summary>
    /// The values run without gaps from 0 to 33, ending at EntityKind.
    /// </summary>
    public enum TranslatedEntityKind { BulletinCategory=0,Bulletin=1,Remark=2,FeedItem=3,Post=4,Comment=5,Alert=6,Occasion=7,OccasionResponse=8,OccasionRemark=9,CommentReply=10,RemarkReply=11,Channel=12,Message=13,Topic=14,Thread=15,Entry=16,FormConfig=17,FormConfigQuestion=18,Form=19,FormQuestion=20,FormResponseData=21,OccasionRemarkReply=22,OccasionCategory=23,OccasionItem=24,FormResponse=25,ProgramDiscussion=26,Program=27,ProgramRemark=28,ProgramRemarkReply=29,Assignment=30,AssignmentMeta=31,AssignmentResponseData=32,EntityKind=33 }
    public enum ValueKind { Text=0,Bool=1,Numeric=2,Email=3 }
}
namespace Talrolio.SDK.Models.Responses {
    /// <summary>
    /// A default RedeemScreen is None, because that member is 0.
    /// </summary>
    public enum RedeemScreen { None=0,Back=1,Identity=2,Account=3,AutoLogin=4,Web=5 }
}
