/*
 * Client calls for the alerts resource: fetch, create, update and delete one alert, plus two paged
 * searches. Find takes an optional faction_id as a parameter, while GetAlertByFactionAsync puts
 * the faction in the path and accepts the same remaining filters. Both searches send level as a
 * nullable AlertLevel and dismissed as a nullable bool. Each call returns the unawaited task from
 * Sdk.ExecuteAsync.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class AlertEndpoint : EndpointBase {
		public AlertEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Alert>> GetAlertAsync(Guid alert_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "alerts/{alert_id}"
			};
			request.AddUrlSegment("alert_id", alert_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Alert>>(request);
		}

		/// <summary>
		/// dismissed defaults to true rather than null, so a caller who leaves it out still sends
		/// dismissed=true. To send anything else, the caller must pass false or null explicitly.
		/// level and faction_id default to null.
		/// </summary>
		public Task<ListResult<Alert>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, bool? dismissed = true, AlertLevel? level = null) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "alerts"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("faction_id", faction_id);
			request.AddParameter("dismissed", dismissed);
			request.AddParameter("level", level);
			return Sdk.ExecuteAsync<ListResult<Alert>>(request);
		}

		/// <summary>
		/// Uses the same defaults as Find, including dismissed=true, but binds the faction into the
		/// path instead of sending it as a parameter.
		/// </summary>
		public Task<ListResult<Alert>> GetAlertByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? dismissed = true, AlertLevel? level = null) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "alerts/by_faction/{faction_id}"
			};
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("dismissed", dismissed);
			request.AddParameter("level", level);
			return Sdk.ExecuteAsync<ListResult<Alert>>(request);
		}

		public Task<ItemResult<Alert>> CreateAlertAsync(Alert alert) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "alerts"
			};
			request.AddJsonBody(alert);
			return Sdk.ExecuteAsync<ItemResult<Alert>>(request);
		}

		public Task<ItemResult<Alert>> UpdateAlertAsync(Guid alert_id, Alert alert) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "alerts/{alert_id}"
			};
			request.AddUrlSegment("alert_id", alert_id.ToString());
			request.AddJsonBody(alert);
			return Sdk.ExecuteAsync<ItemResult<Alert>>(request);
		}

		public Task<ActionResult> DeleteAlertAsync(Guid alert_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "alerts/{alert_id}"
			};
			request.AddUrlSegment("alert_id", alert_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

	}
}
