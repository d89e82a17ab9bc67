/*
 * Wraps the document history routes of the REST service. Each public method builds one
 * RestRequestEx with a verb and a resource template, fills the template's placeholders, and adds
 * query values or a JSON body where needed. It then returns the task from Sdk.ExecuteAsync, typed
 * to the reply it expects. The class keeps no fields of its own, and each call owns the request
 * object it builds, so the methods do not depend on being called in any order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
 
namespace Talrolio.SDK.Endpoints 
{	public class DocumentHistoryEndpoint : EndpointBase
	{
		/// <summary>
		/// Each call builds a fresh request and hands it to the shared TalrolioSDK instance, which
		/// owns sending it and turning the reply into the result type.
		/// </summary>
		public DocumentHistoryEndpoint(TalrolioSDK api) : base(api) { }

		/// <summary>
		/// 
		/// <para>GET /documenthistorys/{document_history_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<DocumentHistory>> GetDocumentHistoryAsync(Guid document_history_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "documenthistorys/{document_history_id}";
			// AddUrlSegment replaces {document_history_id} in the template by name. Guid.ToString
			// gives the hyphenated 36-character form, so the path becomes documenthistorys/
			// followed by that text.
			request.AddUrlSegment("document_history_id",document_history_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<DocumentHistory>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /documenthistorys/by_seatpackageitem/{seat_package_item_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<DocumentHistory>> GetDocumentHistoryBySeatPackageItemAsync(Guid seat_package_item_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "documenthistorys/by_seatpackageitem/{seat_package_item_id}";
			request.AddUrlSegment("seat_package_item_id",seat_package_item_id.ToString());
			// skip and take page through the list: with take = 10, the third page starts at skip =
			// 20. These four values go in as request parameters rather than path segments.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<DocumentHistory>>(request);
		}

		/// <summary>
		/// 
		/// <para>POST /documenthistorys 
		/// </para>
		/// </summary>
		public Task<ItemResult<DocumentHistory>> CreateDocumentHistoryAsync(DocumentHistory documenthistory)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "documenthistorys";
			// AddJsonBody serializes the whole model as the JSON body; unlike update, no id goes
			// in the path.
			request.AddJsonBody(documenthistory);
			return Sdk.ExecuteAsync<ItemResult<DocumentHistory>>(request);
		}

		/// <summary>
		/// 
		/// <para>PUT /documenthistorys/{document_history_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<DocumentHistory>> UpdateDocumentHistoryAsync(Guid document_history_id, DocumentHistory documenthistory)
		{
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "documenthistorys/{document_history_id}";
			request.AddUrlSegment("document_history_id",document_history_id.ToString());
			// The path id names the record to change and the body is the full serialized model;
			// the method does not compare the two.
			request.AddJsonBody(documenthistory);
			return Sdk.ExecuteAsync<ItemResult<DocumentHistory>>(request);
		}

		/// <summary>
		/// 
		/// <para>DELETE /documenthistorys/{document_history_id} 
		/// </para>
		/// </summary>
		public Task<ActionResult> DeleteDocumentHistoryAsync(Guid document_history_id)
		{
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "documenthistorys/{document_history_id}";
			request.AddUrlSegment("document_history_id",document_history_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
 }
