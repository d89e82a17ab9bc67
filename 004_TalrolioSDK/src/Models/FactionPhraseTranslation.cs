/*
 * Pairs a phrase with its translation for one language in a faction. culture is a non-virtual
 * string that sits beside language_id.
 */
namespace Talrolio.SDK.Models
{
	public class FactionPhraseTranslation : SDKModel
	{
		public virtual System.Guid faction_phrase_translation_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid language_id { get; set; }
		public virtual string phrase { get; set; }
		public virtual string translation { get; set; }
		public string culture { get; set; }
	}
}
