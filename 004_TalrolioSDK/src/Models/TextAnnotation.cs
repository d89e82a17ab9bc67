/*
 * Marks a span of text by start and end, with a type and a target.
 */
using System.Xml.Serialization;
namespace Talrolio.SDK.Models
{
	public class TextAnnotation
	{

		public int start { get; set; }
		public int end { get; set; }
		public string type { get; set; }
		public string target { get; set; }
	}

}
