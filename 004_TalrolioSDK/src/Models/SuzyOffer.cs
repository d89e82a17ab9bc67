/*
 * Defines an offer within a faction: an enabled flag, an integer priority, name, description,
 * disclaimer, an optional asset, a points cost and a value.
 */
using System;


namespace Talrolio.SDK.Models

{
	public class SuzyOffer:SuzyOfferBase{

		public SuzyOffer(){}


		public virtual Guid suzy_offer_id { get; set; }

		public virtual Guid faction_id { get; set; }

		public virtual Guid? asset_id { get; set; }

		public virtual bool enabled { get; set; }

		public virtual int priority { get; set; }

		public virtual string offer_name { get; set; }

		public virtual string offer_description { get; set; }

		public virtual int points_required { get; set; }

		/// <summary>
		/// offer_value is decimal, so base-ten amounts are held exactly.
		/// </summary>
		public virtual decimal offer_value { get; set; }

		public virtual string offer_disclaimer { get; set; }


	}


}
