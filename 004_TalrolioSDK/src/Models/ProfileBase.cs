/*
 * Abstract base with no members and a protected constructor; Profile derives from it.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public abstract class ProfileBase : SDKModel
	{
		#region Constructor
		protected ProfileBase()
		{

		}
		#endregion
	}
}
