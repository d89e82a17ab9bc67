/*
 * Abstract and with a protected constructor, so it can only be created through a subclass.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public abstract class ParticipantBase : SDKModel
	{
		#region Constructor
		protected ParticipantBase()
		{

		}
		#endregion
	}
}
