/*
 * Pairs a bulletin_id with an account_id and keeps a nullable UTC timestamp for each of dismissed,
 * response, favorite, viewed, cta and archived.
 */
using System;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
	public class BulletinResponse : BulletinResponseBase
    {
        public BulletinResponse() { }
        
        
		// DB Properties
		public virtual Guid bulletin_response_id{ get; set; }
        public virtual Guid bulletin_id { get; set; }
        public virtual Guid account_id { get; set; }

        public virtual DateTime? dismissed_utc { get; set; }
        public virtual DateTime? response_utc { get; set; }
        public virtual DateTime? favorite_utc { get; set; }
        public virtual DateTime? viewed_utc { get; set; }
        public virtual DateTime? cta_utc { get; set; }
        public virtual DateTime? archived_utc { get; set; }

		/// <summary>
		/// response_rated is nullable, so an unrated response can be told apart from a rating of
		/// zero.
		/// </summary>
		public virtual int? response_rated { get; set; }
		public virtual string response_open { get; set; }

		/// <summary>
		/// is_archived is a plain bool kept apart from archived_utc, and setting one leaves the
		/// other unchanged.
		/// </summary>
		public bool is_archived { get; set; }



		// Extended model properties (set before sending)
		public Guid faction_id { get; set; }

	}

}
