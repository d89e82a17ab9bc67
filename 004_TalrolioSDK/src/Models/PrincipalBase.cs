/*
 * Abstract base that adds display data for a principal: avatar, term names and count, primary path
 * and profile, available earnings, and a list of member accounts.
 */
using Newtonsoft.Json;
using Suzy.SDK;
using System.Collections.Generic;
using RestSharp;

namespace Talrolio.SDK.Models
{
	public abstract class PrincipalBase : SDKModel
	{
		#region Constructor
		protected PrincipalBase()
		{

		}
		#endregion

		#region Properties

		public AssetInfo avatar { get; set; }
		public string term_names { get; set; }
		public int term_count { get; set; }
		public PrincipalPath primary_path { get; set; }
		public string primary_profile { get; set; }
		public int earnings_available { get; set; }
		public List<AccountSimple> members_list { get; set; }

		#endregion
	}
}
