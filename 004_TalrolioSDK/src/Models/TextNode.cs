/*
 * One piece of text with a kind, a tense_me flag, an optional date and a PrincipalNode target.
 */
using System;
using System.Xml.Serialization;
namespace Talrolio.SDK.Models
{
	public class TextNode
	{

        public TextNode() { }

		public string kind { get; set; }

		public bool tense_me { get; set; }

		public string text { get; set; }

		public DateTime? date { get; set; }

		public PrincipalNode target { get; set; }


	}

}
