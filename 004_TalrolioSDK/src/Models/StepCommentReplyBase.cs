/*
 * An abstract base that adds an AccountSimple author, a UI token and a mention list to step
 * comment replies.
 */
namespace Talrolio.SDK.Models
{
	public abstract class StepCommentReplyBase : SDKModel
	{
		public AccountSimple account { get; set; }
		public string ui_token { get; set; }
		public string[] mention_list { get; set; }
	}
}
