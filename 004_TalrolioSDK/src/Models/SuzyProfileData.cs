/*
 * Holds profile fields: name parts, handle, birthdate, location, photo URL, and demographic
 * attributes stored as nullable Guid ids, plus nullable counts and flags.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class SuzyProfileData
    {

		public string first_name{ get; set; }

		public string last_initial{ get; set; }



		public string handle{ get; set; }

		public DateTime? birthdate{ get; set; }

		public string city{ get; set; }


		public string zipcode{ get; set; }

		public string profile_photo_url{ get; set; }


		public int? children_count{ get; set; }


		/// <summary>
		/// gender is a nullable int, and this class defines no meaning for its values.
		/// </summary>
		public int? gender{ get; set; }

		public Guid? state_id{ get; set; }

		public Guid? education_id{ get; set; }

		public Guid? employment_id{ get; set; }

		public Guid? ethnicity_id{ get; set; }

		public Guid? household_id{ get; set; }

		public Guid? income_level_id{ get; set; }

		public Guid? relationship_id{ get; set; }

		public Guid? parenting_id{ get; set; }

		public Guid? industry_id{ get; set; }

        public bool? is_student{ get; set; }

		/// <summary>
		/// intro_1 through intro_4 are four separate nullable Guid slots rather than a collection.
		/// </summary>
		public Guid? intro_1{ get; set; }

		public Guid? intro_2{ get; set; }

		public Guid? intro_3{ get; set; }

		public Guid? intro_4{ get; set; }


    }
}
