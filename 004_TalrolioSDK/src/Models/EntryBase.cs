/*
 * Adds to entries the author, a response, lists of replies and files, and the thread text. It also
 * adds optional image and video assets and a reply target. replyto_entry_id is nullable, so an
 * entry need not reply to another.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	public class EntryBase : SDKModel
	{
		public AccountAuthor account { get; set; }
		public EntryResponse entry_response { get; set; }
		public List<EntryReply> replies { get; set; }
		public List<EntryFile> files { get; set; }
		public string thread_text { get; set; }
		public bool inline_attachments { get; set; }
		public System.Guid? replyto_entry_id { get; set; }
		public EntryReply replyto { get; set; }
		public FactionAsset image { get; set; }
		public FactionAsset video { get; set; }
		public string ui_token { get; set; }
	}
}
