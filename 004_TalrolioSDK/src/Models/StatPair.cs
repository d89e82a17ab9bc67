namespace Talrolio.SDK.Models
{
	public class StatPair
	{
		public string name { get; set; }
		//
		// Summary:
		//     Numeric value
		public decimal value_numeric { get; set; }
		//
		// Summary:
		//     Previous interval numeric value
		public decimal value_previous { get; set; }
		//
		// Summary:
		//     Text value
		public string value_text { get; set; }
		//
		// Summary:
		//     Difference between current and previous
		public decimal value_difference { get; set; }
	}
}
