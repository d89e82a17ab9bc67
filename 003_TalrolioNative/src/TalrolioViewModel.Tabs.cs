namespace Talrolio.Native
{
    public partial class TalrolioViewModel
    {
        /// <summary>The kinds of the six configured bulletin stacks, in the order of their tabs.</summary>
        public enum BulletinType { Bulletins, Docs, Forms, Occasions, Programs, Resources }

        /// <summary>The six configured forum topics, in the order of their tabs.</summary>
        public enum TopicType { Calendar, Conversations, Deals, Docs, Programs, Resources }

        /// <summary>The three configured group lists, in the order of their tabs.</summary>
        public enum GroupType { Directory, Joined, Unjoined }

        /// <summary>The three configured maps, in the order of their tabs.</summary>
        public enum MapType { Givers, Locations, Vendors }
    }
}
