/*
 * Maps a token string, scoped by platform, to its default text under a Guid id. Every property is
 * virtual, and the strings are null until set.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class LanguageToken : SDKModel
	{
		#region Constructor
		public LanguageToken()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid token_id { get; set; }
		public virtual string token { get; set; }
		public virtual string platform { get; set; }
		public virtual string default_text { get; set; }
		#endregion
	}
}
