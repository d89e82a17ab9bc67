/*
 * Maps the document signer routes onto RestSharp requests: a single fetch by id, two paged
 * listings filtered by seat package item or by member, and create, update and delete. Each method
 * fills a fresh RestRequestEx and returns the task produced by Sdk.ExecuteAsync. That task is
 * typed ItemResult, ListResult or ActionResult, depending on whether one record, a page or no
 * model is expected back.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
 
namespace Talrolio.SDK.Endpoints 
{	public class DocumentSignerEndpoint : EndpointBase
	{
		/// <summary>
		/// Same request pattern as the other endpoints: one new request per call, executed by the
		/// shared TalrolioSDK.
		/// </summary>
		public DocumentSignerEndpoint(TalrolioSDK api) : base(api) { }

		/// <summary>
		/// 
		/// <para>GET /documentsigners/{document_signer_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<DocumentSigner>> GetDocumentSignerAsync(Guid document_signer_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "documentsigners/{document_signer_id}";
			// Substitution goes by name, so the name given here must be the one inside the braces
			// in Resource.
			request.AddUrlSegment("document_signer_id",document_signer_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<DocumentSigner>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /documentsigners/by_seatpackageitem/{seat_package_item_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<DocumentSigner>> GetDocumentSignerBySeatPackageItemAsync(Guid seat_package_item_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "documentsigners/by_seatpackageitem/{seat_package_item_id}";
			// The seat package item id goes into the path, while paging and sort options go in as
			// request parameters, so the filtering itself is left to the server.
			request.AddUrlSegment("seat_package_item_id",seat_package_item_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<DocumentSigner>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /documentsigners/by_member/{member_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<DocumentSigner>> GetDocumentSignerByMemberAsync(Guid member_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "documentsigners/by_member/{member_id}";
			// Same shape as the seat package item listing, keyed by member instead. The defaults
			// ask for the first 10 records (skip = 0), and descending stays false unless the
			// caller sets it.
			request.AddUrlSegment("member_id",member_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<DocumentSigner>>(request);
		}

		/// <summary>
		/// 
		/// <para>POST /documentsigners 
		/// </para>
		/// </summary>
		public Task<ItemResult<DocumentSigner>> CreateDocumentSignerAsync(DocumentSigner documentsigner)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "documentsigners";
			// Create sends only the serialized model with no path id; the task is typed
			// ItemResult<DocumentSigner>, the same as get and update.
			request.AddJsonBody(documentsigner);
			return Sdk.ExecuteAsync<ItemResult<DocumentSigner>>(request);
		}

		/// <summary>
		/// 
		/// <para>PUT /documentsigners/{document_signer_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<DocumentSigner>> UpdateDocumentSignerAsync(Guid document_signer_id, DocumentSigner documentsigner)
		{
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "documentsigners/{document_signer_id}";
			request.AddUrlSegment("document_signer_id",document_signer_id.ToString());
			request.AddJsonBody(documentsigner);
			return Sdk.ExecuteAsync<ItemResult<DocumentSigner>>(request);
		}

		/// <summary>
		/// 
		/// <para>DELETE /documentsigners/{document_signer_id} 
		/// </para>
		/// </summary>
		public Task<ActionResult> DeleteDocumentSignerAsync(Guid document_signer_id)
		{
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "documentsigners/{document_signer_id}";
			request.AddUrlSegment("document_signer_id",document_signer_id.ToString());
			// Delete has no body and is typed ActionResult rather than ItemResult, so no
			// DocumentSigner model is expected back.
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
 }
