/*
 * Adds a list of ReleaseDetail entries to SDKModel; it stays null until assigned.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	public class ReleaseBase : SDKModel
	{
		public virtual List<ReleaseDetail> details { get; set; }
	}
}
