using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	/// <summary>
	/// Container to hold a default translation dictionary for a mobile
	/// platform that is used during an offline boot scenario.
	/// </summary>
	public class TranslationDictionary
	{
		public TranslationDictionary()
		{
			// Created empty so lookups work before any load. Assigning null through the setter
			// removes that.
			Translations = new Dictionary<string, string>();
		}

		public string culture { get; set; }

		public string name { get; set; }

		/// <summary>
		/// Key is TranslationToken return value is DefaultText.
		/// </summary>
		public Dictionary<string, string> Translations { get; set; }
	}
}
