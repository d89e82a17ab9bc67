namespace Talrolio.SDK.Models
{
    using System;

    public class ArrangementReconcile : SDKModel
    {
        public ArrangementReconcile() { }

		/// <summary>
		/// Primary key.
		/// </summary>
		public virtual System.Guid arrangement_reconcile_id { get; set; }

		/// <summary>
		/// ArrangementReport id.
		/// </summary>
		public virtual System.Guid arrangement_id { get; set; }

		/// <summary>
		/// Plan of record at the time of transaction.
		/// </summary>
		public virtual System.Guid plan_id { get; set; }

		/// <summary>
		/// Faction report
		/// </summary>
		public virtual System.Guid faction_report_id { get; set; }

		public virtual System.Guid faction_id { get; set; }

		public virtual string transaction_identifier { get; set; }

		/// <summary>
		/// Not nullable, so an unset value is DateTime.MinValue.
		/// </summary>
		public virtual System.DateTime available_date_utc { get; set; }

		public virtual string category { get; set; }

		/// <summary>
		/// The three amounts are stored separately, and nothing here checks that net equals gross
		/// minus fee. For example, gross 100.00 and fee 3.20 would give net 96.80.
		/// </summary>
		public virtual decimal amount_gross { get; set; }

		public virtual decimal amount_fee { get; set; }

		public virtual decimal amount_net { get; set; }

		public virtual string description { get; set; }

		/// <summary>
		/// Plan of record name
		/// </summary>
		public string plan_name { get; set; }

		public string reporting_category { get; set; }

		public string reporting_code { get; set; }
	}
}
