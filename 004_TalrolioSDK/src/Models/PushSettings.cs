/*
 * Holds five independent boolean flags on an SDKModel; each is false until set, and nothing here
 * links them.
 */
namespace Talrolio.SDK.Models
{
	public class PushSettings : SDKModel
	{
		public bool NoEntryAddedToFollowingThread { get; set; }
		public bool NoThreadAddedToFollowingTopic { get; set; }
		public bool NoMentionedInComment { get; set; }
		public bool NoCommentAddedToOwned { get; set; }
		public bool NoCommentAddedToParticipating { get; set; }
	}
}
