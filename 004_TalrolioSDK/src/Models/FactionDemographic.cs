/*
 * One demographic record, optionally tied to a faction and keyed by a user identifier and device
 * id. It has text fields for gender, marital, parental and education status, employment, career,
 * race and income, plus a nullable birth year and the raw JSON text.
 */
using System;
namespace Talrolio.SDK.Models {
    public class FactionDemographic : SDKModel {
		public FactionDemographic() : base() {

		}

		public virtual Guid faction_demographic_id {get;set;}
		public virtual System.Guid? faction_id {get;set;}
		public virtual string  user_identifier {get;set;}
		public virtual string  device_id {get;set;}
		public virtual string  gender {get;set;}
		public virtual int? year_of_birth {get;set;}
		public virtual string  marital_status {get;set;}
		public virtual string  parental_status {get;set;}
		public virtual string  education_status {get;set;}
		public virtual string  employment {get;set;}
		public virtual string  career {get;set;}
		public virtual string  race {get;set;}
		public virtual string  income {get;set;}
		public virtual string  raw_json {get;set;}
   }
}
