/*
 * Adds a localization layer to the Naming labels. For each overridden property, a read asks a
 * shared ILocalizeText for text under a key built from the stored label and passes that label
 * along as the default. Writes go straight to the base storage, so the stored value is always the
 * raw label and serves as both lookup key and default. The localizer is a static field shared by
 * every instance; until it is assigned, every overridden getter returns the stored text as is.
 */
namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Every override has the same shape: the getter calls GetLocalizedText with the stored base
    /// value as both token and default, and the setter writes the base value untouched. Only
    /// conversation and conversations add anything to their setters.
    /// </summary>
    public class NamingShim : Naming
    {
        /// <summary>
        /// Static, so one localizer serves all NamingShim instances in the process, and replacing
        /// it changes what every instance returns on its next read. Null, the initial value, turns
        /// lookup off. Nothing here caches results, so each property read calls the localizer
        /// again.
        /// </summary>
        public static ILocalizeText Localize = null;

        public NamingShim() { }
        
        /// <summary>
        /// Builds the lookup key by prefixing "naming_" to the lower-cased token and passes the
        /// default through. When there is no localizer or the token is null, it returns the default
        /// without any call. It is protected and virtual, so a subclass can replace the lookup for
        /// every overridden property at once.
        /// </summary>
        protected virtual string GetLocalizedText(string token, string defaultValue)
        {
            // Example: a stored label "Participants" gives the key "naming_participants", with
            // "Participants" passed as the default text.
            if (Localize != null && token != null) return Localize.GetLocalizedText("naming_" + token.ToLower(), defaultValue);
            else return defaultValue;
        }

        public override string bulletin
        {
            // Token and default are the same stored value, so a null label skips the lookup and
            // reads back as null, and the localizer always receives the untranslated label as its
            // default.
            get { return GetLocalizedText(base.bulletin, base.bulletin); }
            // The getter returns the lookup result, not the stored value. Writing a value that was
            // just read back into the property therefore stores the translated text, which later
            // reads then use as the token.
            set { base.bulletin = value; }
        }

        public override string bulletins
        {
            get { return GetLocalizedText(base.bulletins, base.bulletins); }
            set { base.bulletins = value; }
        }

        public override string display_name
        {
            // display_name is localized like the concept labels, so its key is built from whatever
            // name is stored; "My Labels" gives "naming_my labels", with the space kept.
            get { return GetLocalizedText(base.display_name, base.display_name); }
            set { base.display_name = value; }
        }

        public override string division
        {
            get { return GetLocalizedText(base.division, base.division); }
            set { base.division = value; }
        }

        public override string divisions
        {
            get { return GetLocalizedText(base.divisions, base.divisions); }
            set { base.divisions = value; }
        }

        public override string group
        {
            get { return GetLocalizedText(base.group, base.group); }
            set { base.group = value; }
        }

        public override string groups
        {
            get { return GetLocalizedText(base.groups, base.groups); }
            set { base.groups = value; }
        }

        public override string form
        {
            get { return GetLocalizedText(base.form, base.form); }
            set { base.form = value; }
        }

        public override string prospects
        {
            get { return GetLocalizedText(base.prospects, base.prospects); }
            set { base.prospects = value; }
        }

        public override string organization
        {
            get { return GetLocalizedText(base.organization, base.organization); }
            set { base.organization = value; }
        }

        public override string prospect
        {
            get { return GetLocalizedText(base.prospect, base.prospect); }
            set { base.prospect = value; }
        }

        public override string forms
        {
            get { return GetLocalizedText(base.forms, base.forms); }
            set { base.forms = value; }
        }

        public override string posts
        {
            get { return GetLocalizedText(base.posts, base.posts); }
            set { base.posts = value; }
        }

        public override string package
        {
            get { return GetLocalizedText(base.package, base.package); }
            set { base.package = value; }
        }

        public override string manager
        {
            get { return GetLocalizedText(base.manager, base.manager); }
            set { base.manager = value; }
        }

        public override string seat
        {
            // Singular and plural are separate keys, "naming_seat" and "naming_seats", so each
            // form needs its own entry in the localizer.
            get { return GetLocalizedText(base.seat, base.seat); }
            set { base.seat = value; }
        }

        public override string member
        {
            get { return GetLocalizedText(base.member, base.member); }
            set { base.member = value; }
        }

        public override string participant
        {
            get { return GetLocalizedText(base.participant, base.participant); }
            set { base.participant = value; }
        }

        public override string principal
        {
            get { return GetLocalizedText(base.principal, base.principal); }
            set { base.principal = value; }
        }

        public override string term
        {
            get { return GetLocalizedText(base.term, base.term); }
            set { base.term = value; }
        }

        public override string seats
        {
            get { return GetLocalizedText(base.seats, base.seats); }
            set { base.seats = value; }
        }

        public override string participants
        {
            get { return GetLocalizedText(base.participants, base.participants); }
            set { base.participants = value; }
        }

        public override string project
        {
            get { return GetLocalizedText(base.project, base.project); }
            set { base.project = value; }
        }

        public override string packageitems
        {
            get { return GetLocalizedText(base.packageitems, base.packageitems); }
            set { base.packageitems = value; }
        }

        public override string projects
        {
            get { return GetLocalizedText(base.projects, base.projects); }
            set { base.projects = value; }
        }

        public override string principals
        {
            get { return GetLocalizedText(base.principals, base.principals); }
            set { base.principals = value; }
        }

        public override string organizations
        {
            get { return GetLocalizedText(base.organizations, base.organizations); }
            set { base.organizations = value; }
        }

        public override string post
        {
            get { return GetLocalizedText(base.post, base.post); }
            set { base.post = value; }
        }

        public override string occasions
        {
            get { return GetLocalizedText(base.occasions, base.occasions); }
            set { base.occasions = value; }
        }

        public override string term_packages
        {
            get { return GetLocalizedText(base.term_packages, base.term_packages); }
            set { base.term_packages = value; }
        }

        public override string member_legals
        {
            get { return GetLocalizedText(base.member_legals, base.member_legals); }
            set { base.member_legals = value; }
        }

        public override string terms
        {
            get { return GetLocalizedText(base.terms, base.terms); }
            set { base.terms = value; }
        }

        public override string packages
        {
            get { return GetLocalizedText(base.packages, base.packages); }
            set { base.packages = value; }
        }

        public override string term_package
        {
            get { return GetLocalizedText(base.term_package, base.term_package); }
            set { base.term_package = value; }
        }

        public override string managers
        {
            get { return GetLocalizedText(base.managers, base.managers); }
            set { base.managers = value; }
        }

        public override string members
        {
            get { return GetLocalizedText(base.members, base.members); }
            set { base.members = value; }
        }

        public override string member_associate
        {
            get { return GetLocalizedText(base.member_associate, base.member_associate); }
            set { base.member_associate = value; }
        }

        public override string member_associates
        {
            get { return GetLocalizedText(base.member_associates, base.member_associates); }
            set { base.member_associates = value; }
        }

        public override string member_legal
        {
            get { return GetLocalizedText(base.member_legal, base.member_legal); }
            set { base.member_legal = value; }
        }

        public override string occasion
        {
            get { return GetLocalizedText(base.occasion, base.occasion); }
            set { base.occasion = value; }
        }

        public override string packageitem
        {
            get { return GetLocalizedText(base.packageitem, base.packageitem); }
            set { base.packageitem = value; }
        }

        public override string conversation
        {
            get { return GetLocalizedText(base.conversation, base.conversation); }
            // A null assignment is replaced with "Conversation", so the lookup then runs with key
            // "naming_conversation". This applies only when the setter runs; a new instance whose
            // conversation was never assigned still reads null.
            set { if (value == null) value = "Conversation"; base.conversation = value; }
        }

        public override string conversations
        {
            get { return GetLocalizedText(base.conversations, base.conversations); }
            // Same substitution for the plural: a null becomes "Conversations", giving key
            // "naming_conversations" on later reads.
            set { if (value == null) value = "Conversations"; base.conversations = value; }
        }
    }
}
