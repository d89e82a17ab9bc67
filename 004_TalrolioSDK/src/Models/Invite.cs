/*
 * Holds an invitation within a faction: its type, the target email, a code, and two free text
 * slots, misc_1 and misc_2, whose meaning is not set here.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Invite : SDKModel
	{
		#region Constructor
		public Invite()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid invite_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual InviteType type { get; set; }
		public virtual string email { get; set; }
		public virtual string code { get; set; }
		public virtual string misc_1 { get; set; }
		public virtual string misc_2 { get; set; }
		#endregion
	}
}
