/*
 * Names an occasion category within a faction, with an OccasionKind and an array of translations
 * that is null until assigned.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class OccasionCategory : OccasionCategoryBase
	{
		#region Constructor
		public OccasionCategory()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid occasion_category_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual string name { get; set; }
		public virtual OccasionKind kind { get; set; }
		public EntityTranslation[] translations { get; set; }
		#endregion
	}
}
