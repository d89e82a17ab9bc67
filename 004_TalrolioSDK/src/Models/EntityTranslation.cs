/*
 * Stores one translation of an entity into one language. entity_id and translated_entity tie it to
 * that entity. It also holds an availability flag, an optional translation time, a log and the
 * detected language. values holds string pairs next to the raw payload string.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class EntityTranslation : SDKModel
	{
		public virtual System.Guid entity_translation_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid language_id { get; set; }
		public virtual TranslatedEntityKind translated_entity { get; set; }
		public virtual System.Guid entity_id { get; set; }
		public virtual bool available { get; set; }
		public virtual System.Nullable<System.DateTime> translated_utc { get; set; }
		public virtual string translated_log { get; set; }
		public virtual string detected_language { get; set; }
		public virtual string payload { get; set; }
		public string culture { get; set; }
		public SerializableDictionary<string, string> values { get; set; }
	}
}
