/*
 * Links an account to a project as a participant of a given type, with an enabled flag, a tags
 * string and a non-virtual faction_id.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Participant : ParticipantBase
	{
		#region Constructor
		public Participant()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid participant_id { get; set; }
		public virtual System.Guid project_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual ParticipantType type { get; set; }
		public virtual bool enabled { get; set; }
		public virtual string tags { get; set; }
		public System.Guid faction_id { get; set; }
		#endregion
	}
}
