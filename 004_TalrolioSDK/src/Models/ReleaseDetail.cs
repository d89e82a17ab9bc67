/*
 * One release detail: an integer index, area, description, link and image URL array.
 */
namespace Talrolio.SDK.Models
{
	public class ReleaseDetail
	{ 
		public int index { get; set; }

		public string area { get; set; }

		public string description { get; set; }

		public string link { get; set; }

		public string[] image_urls { get; set; }
	}
}
