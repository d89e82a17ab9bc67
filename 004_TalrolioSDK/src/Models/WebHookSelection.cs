/*
 * Links an optional consumer and faction to a signal. The signal is given by a SignalEntity and
 * SignalAction, an optional entity id and a signal name, plus an enabled flag.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class WebHookSelection : SDKModel
	{
		public WebHookSelection()
		{
		}

		public virtual Guid webhook_selection_id { get; set; }

		public virtual Guid? webhook_consumer_id { get; set; }

		public virtual Guid? faction_id { get; set; }

		public virtual SignalEntity signal_entity { get; set; }

		public virtual SignalAction signal_action { get; set; }

		public virtual Guid? entity_id { get; set; }

		public virtual string signal_name { get; set; }

		public virtual bool enabled { get; set; }
	}
}
