/*
 * Adds step meta lists, a single StepMeta, an editable flag and a UI token to SDKModel.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	public class StepBase : SDKModel
	{
		public List<StepMeta> step_metas { get; set; }

		public List<StepMeta> ui_meta { get; set; }

		public StepMeta step_meta { get; set; }

		public bool ui_editable { get; set; }
		public string ui_token { get; set; }
	}
}
