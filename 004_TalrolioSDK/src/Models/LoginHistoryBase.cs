/*
 * Empty subclass of SDKModel that LoginHistory derives from; it adds no members.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
    public class LoginHistoryBase : SDKModel
    {
		#region Constructor
		public LoginHistoryBase() {

		}
		#endregion

    }
}
