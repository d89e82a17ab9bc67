/*
 * Tracks one report for a faction over a time range, with optional raw and processed asset ids,
 * its kind, subscription system, availability, processing flag, attempt count, identifier, sync
 * time, status, file details and log.
 */
using System;
namespace Talrolio.SDK.Models {
    public class FactionReport : SDKModel {
		public FactionReport() : base() {

		}

		public virtual Guid faction_report_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual System.Guid? asset_id_raw {get;set;}
		public virtual System.Guid? asset_id_processed {get;set;}
		public virtual FactionReportKind faction_report_kind {get;set;}
		public virtual DateTime range_start_utc_inclusive {get;set;}
		/// <summary>
		/// The range is half-open: a 24-hour report ends at its start plus one day, so back-to-back
		/// ranges share no instant.
		/// </summary>
		public virtual DateTime range_end_utc_exclusive {get;set;}
		public virtual string  subscription_system {get;set;}
		public virtual bool available {get;set;}
		public virtual bool should_process {get;set;}
		public virtual int attempts {get;set;}
		public virtual string  report_identifier {get;set;}
		public virtual DateTime? sync_after_utc {get;set;}
		public virtual string  display_name {get;set;}
		public virtual string  report_status {get;set;}
		public virtual string  raw_file_url {get;set;}
		public virtual string  raw_file_name {get;set;}
		public virtual string  process_log {get;set;}
   }
}
