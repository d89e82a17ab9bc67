/*
 * Counts bulletin outcomes; the dismissed, responded and viewed totals are nullable, while the
 * three sentiment counts default to zero.
 */
namespace Talrolio.SDK.Models
{
	public class BulletinStatistics {


		public int? dismissed { get; set; }
		public int? responded { get; set; }
		public int response_negative { get; set; }
		public int response_neutral { get; set; }
		public int response_positive { get; set; }

		public int? viewed { get; set; }

	}
}
