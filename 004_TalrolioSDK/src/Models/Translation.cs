/*
 * Stores text for one language id and platform string under a token, with both default and
 * localized text.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class Translation : SDKModel
	{
		public Translation()
		{
		}

		public virtual Guid translation_id { get; set; }

		public virtual Guid language_id { get; set; }

		public virtual string token { get; set; }

		public virtual string platform { get; set; }

		public virtual string default_text { get; set; }

		public virtual string localized_text { get; set; }
	}
}
