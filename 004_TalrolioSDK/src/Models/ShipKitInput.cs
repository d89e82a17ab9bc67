/*
 * Carries form input for a kit. It holds an access code, email and password, an agreement flag, a
 * birthdate, and contact and address details. It also holds gender as an int, first and last names
 * for both the person and a subject, a subject type and a handle.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class ShipKitInput
	{
		public string access_code { get; set; }
		public string email { get; set; }
		public string password { get; set; }
		public bool agreed { get; set; }
		public DateTime birthdate { get; set; }
		public string phone { get; set; }
		public string postal_code { get; set; }
		public string city { get; set; }
		public string country { get; set; }
		public string state { get; set; }
		public int gender { get; set; }
		public string first_name { get; set; }
		public string last_name { get; set; }
		public string subject_first_name { get; set; }
		public string subject_last_name { get; set; }
		public Guid subject_type_id { get; set; }
		public string handle { get; set; }
	}
}
