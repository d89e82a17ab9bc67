/*
 * Abstract base adding an author, markdown sections, UI token and mention list, each null until
 * assigned.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	public abstract class RemarkBase : SDKModel
	{
		public AccountAuthor account { get; set; }

		public List<MarkdownSection> sections { get; set; }

		public string ui_token { get; set; }

		public string[] mention_list { get; set; }
	}
}
