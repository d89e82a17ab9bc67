using System;

namespace Talrolio.SDK.Models
{
	public class StepMeta : StepMetaBase
	{
		public StepMeta()
		{
		}

		public virtual Guid step_meta_id { get; set; }

		public virtual Guid step_id { get; set; } // fk to step

		public virtual int priority { get; set; } // determines order shown in authoring UI; not necessarily in order steps are handled

		/// <summary>
		/// PreProcess lists a meta once for a non-zero request_kind and once more for a non-zero
		/// response_kind.
		/// </summary>
		public virtual StepRequestKind request_kind { get; set; } // none, text, attachment, etc

		public virtual StepResponseKind response_kind { get; set; } // none, text, attachment, etc

		public virtual bool required { get; set; } // summary count in UI for "mandatory guidance"

		public virtual string code { get; set; }

		public virtual string code_external { get; set; }

		public virtual string request_prompt { get; set; }

		public virtual string response_prompt { get; set; }
	}
}
