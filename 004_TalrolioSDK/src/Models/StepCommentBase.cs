/*
 * An abstract base that adds an author, a UI token and a mention list to step comments.
 */
namespace Talrolio.SDK.Models
{
	public abstract class StepCommentBase : SDKModel
	{
		public AccountAuthor account { get; set; }
		public string ui_token { get; set; }
		public string[] mention_list { get; set; }
	}
}
