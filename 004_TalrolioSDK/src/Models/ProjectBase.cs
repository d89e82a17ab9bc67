/*
 * Abstract subclass of SDKModel that declares no members of its own.
 */
namespace Talrolio.SDK.Models
{
	public abstract class ProjectBase : SDKModel
	{
	}
}
