/*
 * Links a source principal to a target principal as a follow.
 */
namespace Talrolio.SDK.Models
{
	public class PrincipalFollow : SDKModel
	{
		public virtual System.Guid principal_follow_id { get; set; }
		public virtual System.Guid principal_id_source { get; set; }
		public virtual System.Guid principal_id_target { get; set; }
	}
}
