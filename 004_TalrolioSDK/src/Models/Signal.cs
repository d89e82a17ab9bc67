/*
 * Records one signal with a time and optional faction, originator and entity identifiers. It also
 * holds entity and action kinds, a name, a duplicate reason, a permitted flag and a payload.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class Signal : SDKModel
	{
		public virtual Guid signal_id { get; set; }
		public virtual DateTime stamp_utc { get; set; }
		public virtual Guid? faction_id { get; set; }
		public virtual Guid? account_id_originator { get; set; }
		public virtual SignalEntity signal_entity { get; set; }
		public virtual SignalAction signal_action { get; set; }
		public virtual Guid? entity_id { get; set; }
		public virtual string signal_name { get; set; }
		public virtual string duplicate_reason { get; set; }
		public virtual bool permitted { get; set; }
		public virtual string payload { get; set; }
	}
}
