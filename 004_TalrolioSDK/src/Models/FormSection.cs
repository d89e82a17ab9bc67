/*
 * Describes one section of a form by its kind, text and layout numbers. The asset and question
 * objects are null unless set.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class FormSection : SDKModel
	{
		#region Properties
		public FormSectionKind kind { get; set; }
		public string text { get; set; }
		public string target { get; set; }
		public FactionAsset asset { get; set; }
		public int height { get; set; }
		public int indent { get; set; }
		public FormQuestion question { get; set; }
		#endregion
	}
}
