/*
 * Abstract base that gives Comment its author, markdown sections, text annotations, a UI token and
 * a mention list held as a string array.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Talrolio.SDK.Models
{
	public abstract class CommentBase : SDKModel
    {
        public AccountAuthor account { get; set; }
		public List<MarkdownSection> sections { get; set; }
		public TextAnnotation[] annotations { get; set; }
		public string ui_token { get; set; }
		public string[] mention_list { get; set; }

	}
}
