/*
 * Abstract, so only subclasses can be created; it adds a current title, step names, a path title
 * and a step accumulation.
 */
namespace Talrolio.SDK.Models
{
	public abstract class PrincipalPathBase : SDKModel
	{
		public string current_title { get; set; }
		public string step_name_singular { get; set; }
		public string step_name_plural { get; set; }
		public string path_title { get; set; }
		public StepAccumulation step_accumulation { get; set; }
	}
}
