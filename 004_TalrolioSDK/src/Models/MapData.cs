/*
 * One map data row for a faction, keyed by an hour_utc time, with a provider, a center position,
 * availability, a retrieve flag, an earliest retrieve time, the JSON data and a retrieval log.
 */
using System;
namespace Talrolio.SDK.Models {
    public class MapData : SDKModel {
		public MapData() : base() {

		}

		public virtual Guid map_data_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual bool is_available {get;set;}
		public virtual DateTime hour_utc {get;set;}
		public virtual string  data_provider {get;set;}
		public virtual string  center_position {get;set;}
		public virtual string  data_token {get;set;}
		public virtual bool should_retrieve {get;set;}
		public virtual DateTime? retrieve_after {get;set;}
		public virtual string  data_json {get;set;}
		public virtual string  retrieve_log {get;set;}
   }
}
