/*
 * Describes one program section by its kind, text and target, an optional asset, and height and
 * indent numbers, on top of ProgramSectionBase.
 */
using Newtonsoft.Json;
using RestSharp;

namespace Talrolio.SDK.Models
{
	public class ProgramSection : ProgramSectionBase
	{
		#region Constructor
		public ProgramSection()
		{

		}
		#endregion

		#region Properties
		public ProgramSectionKind kind { get; set; }
		public string text { get; set; }
		public string target { get; set; }
		public FactionAsset asset { get; set; }
		public int height { get; set; }
		public int indent { get; set; }
		#endregion
	}
}
