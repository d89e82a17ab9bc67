/*
 * Covers subscription and billing routes, in two groups. The routes under subscriptions/mine act
 * for the calling account, some keyed by a string subscription id. The routes under
 * subscriptions/{faction_id} take a faction and often a principal Guid. Every method but
 * GeneratePortalUrl builds a RestRequestEx, fills the path by AddUrlSegment, adds query values or
 * a JSON body, and returns the unawaited task from Sdk.ExecuteAsync. GeneratePortalUrl only
 * concatenates a string onto Sdk.BaseUrl. No state is kept between calls.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Subscriptions;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class SubscriptionEndpoint : EndpointBase
    {
        public SubscriptionEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// The faction id is the only input, and the settings come back as a ListResult.
        /// </summary>
        public Task<ListResult<FactionSetting>> GetSettingsAsync(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/{faction_id}/settings";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<FactionSetting>>(request);
        }

        public Task<ItemResult<CustomerDetail>> GetSelfCustomerAsync(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/{faction_id}/self/customer";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<CustomerDetail>>(request);
        }

        public Task<ListResult<Arrangement>> GetMyOffersAsync(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/{faction_id}/my_offers";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<Arrangement>>(request);
        }

        /// <summary>
        /// Both Guids fill the path. The response type takes two type arguments, PlanInfo and
        /// Arrangement, so one result carries both kinds of data.
        /// </summary>
        public Task<ItemResult<PlanInfo, Arrangement>> GetOfferedPlanAsync(Guid faction_id, Guid arrangement_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/{faction_id}/plans/offered/{arrangement_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("arrangement_id", arrangement_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PlanInfo, Arrangement>>(request);
        }

        /// <summary>
        /// Reads a subscription through a principal Guid rather than a subscription id, unlike
        /// GetMySubscriptionAsync below.
        /// </summary>
        public Task<ItemResult<SubscriptionDetail>> GetSelfSubscriptionAsync(Guid faction_id, Guid principal_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/{faction_id}/self/subscriptions/{principal_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SubscriptionDetail>>(request);
        }

        /// <summary>
        /// subscription_id is already a string, so its ToString returns the same text. A null id
        /// throws NullReferenceException before any request is built.
        /// </summary>
        public Task<ItemResult<SubscriptionDetail>> GetMySubscriptionAsync(Guid faction_id, string subscription_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/mine/{faction_id}/subscriptions/{subscription_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("subscription_id", subscription_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SubscriptionDetail>>(request);
        }

        /// <summary>
        /// This route has no path placeholders. All three filters are always sent, and with the
        /// defaults they are cancelled false, limit 100 and others false.
        /// </summary>
        public Task<ListResult<SubscriptionDetail>> GetMySubscriptions(bool cancelled = false, int limit = 100, bool others = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/mine";
            request.AddParameter("cancelled", cancelled);
            request.AddParameter("limit", limit);
            request.AddParameter("others", others);
            return Sdk.ExecuteAsync<ListResult<SubscriptionDetail>>(request);
        }

        /// <summary>
        /// A POST with no body. The faction, subscription id and plan id all travel in the path.
        /// plan_id is passed as given, with no ToString call.
        /// </summary>
        public Task<ItemResult<InvoiceInfo>> PreviewMySubscription(Guid faction_id, string subscription_id, string plan_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/mine/{faction_id}/subscriptions/{subscription_id}/preview/{plan_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("subscription_id", subscription_id.ToString());
            request.AddUrlSegment("plan_id", plan_id);
            return Sdk.ExecuteAsync<ItemResult<InvoiceInfo>>(request);
        }

        /// <summary>
        /// The change input goes as the JSON body. This is the caller's own route under
        /// subscriptions/mine, unlike ChangeSubscriptionPlanAsync, which uses the faction-level
        /// path.
        /// </summary>
        public Task<ItemResult<InvoiceInfo>> ChangeMySubscriptionPlanAsync(Guid faction_id, SubscriptionChangeInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/mine/{faction_id}/plans/change";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<InvoiceInfo>>(request);
        }

        /// <summary>
        /// Takes SubscriptionChangeCardInput rather than SubscriptionChangeInput, which is
        /// serialized as the body of the payment change route.
        /// </summary>
        public Task<ItemResult<InvoiceInfo>> ChangeMySubscriptionPaymentAsync(Guid faction_id, SubscriptionChangeCardInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/mine/{faction_id}/payment/change";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<InvoiceInfo>>(request);
        }

        /// <summary>
        /// The subscription id goes straight into the path, and a null id throws at ToString as in
        /// GetMySubscriptionAsync.
        /// </summary>
        public Task<ItemResult<SubscriptionDetail>> CancelMySubscriptionAsync(Guid faction_id, string subscription_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/mine/{faction_id}/cancel/{subscription_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("subscription_id", subscription_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SubscriptionDetail>>(request);
        }

        /// <summary>
        /// Reuses SubscriptionChangeInput as the JSON body, but the response is a plain
        /// ActionResult rather than invoice data.
        /// </summary>
        public Task<ActionResult> CreateMySubscriptionAsync(Guid faction_id, SubscriptionChangeInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/mine/{faction_id}/add";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// No arguments and no placeholders. The route is fixed, so the caller is identified only
        /// by whatever the Sdk sends with every request.
        /// </summary>
        public Task<ItemResult<InvoiceList>> GetMyInvoices()
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/mine/invoices";
            return Sdk.ExecuteAsync<ItemResult<InvoiceList>>(request);
        }

        /// <summary>
        /// include_offers has no default here, so every caller must choose it. It is sent as a
        /// request parameter beside the faction in the path.
        /// </summary>
        public Task<ListResult<PlanInfo>> GetPublicPlansAsync(Guid faction_id, bool include_offers)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/{faction_id}/plans/public";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("include_offers", include_offers);
            return Sdk.ExecuteAsync<ListResult<PlanInfo>>(request);
        }

        /// <summary>
        /// Mirrors PreviewMySubscription, but it is keyed by a principal Guid and sits under the
        /// faction-level plans path.
        /// </summary>
        public Task<ItemResult<InvoiceInfo>> GetPlanPreviewAsync(Guid faction_id, Guid principal_id, string plan_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/{faction_id}/plans/{principal_id}/preview/{plan_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddUrlSegment("plan_id", plan_id);
            return Sdk.ExecuteAsync<ItemResult<InvoiceInfo>>(request);
        }

        public Task<ItemResult<InvoiceInfo>> ChangeSubscriptionPlanAsync(Guid faction_id, SubscriptionChangeInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/{faction_id}/plans/change";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<InvoiceInfo>>(request);
        }

        /// <summary>
        /// A cancel by principal Guid, with no body. The string-keyed variant is
        /// CancelMySubscriptionAsync.
        /// </summary>
        public Task<ItemResult<SubscriptionDetail>> SubscriptionCancelAsync(Guid faction_id, Guid principal_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/{faction_id}/cancel/{principal_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SubscriptionDetail>>(request);
        }

        /// <summary>
        /// The card input becomes the JSON body, and the created card comes back as
        /// CreditCardDetail.
        /// </summary>
        public Task<ItemResult<CreditCardDetail>> PaymentMethodAddAsync(Guid faction_id, CardAddInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/{faction_id}/paymentmethods/add";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<CreditCardDetail>>(request);
        }

        /// <summary>
        /// payment_method is a string placed into the path as given.
        /// </summary>
        public Task<ActionResult> PaymentMethodRemoveAsync(Guid faction_id, string payment_method)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/{faction_id}/paymentmethods/{payment_method}/remove";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("payment_method", payment_method);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Rejects an arrangement; both Guids fill the path and the POST carries no body.
        /// </summary>
        public Task<ActionResult> RejectOfferAsync(Guid faction_id, Guid arrangement_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/{faction_id}/my_offers/reject/{arrangement_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("arrangement_id", arrangement_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ListResult<PaymentMethodDetail>> RetrievePaymentMethods(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "subscriptions/{faction_id}/payment_methods";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<PaymentMethodDetail>>(request);
        }

        /// <summary>
        /// A POST with no body whose result wraps a plain string.
        /// </summary>
        public Task<ItemResult<string>> PreparePaymentPortal(Guid faction_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "subscriptions/{faction_id}/prepare_portal";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<string>>(request);
        }

        /// <summary>
        /// Builds a link only and makes no HTTP call. The path begins with a slash and is appended
        /// directly to Sdk.BaseUrl, giving BaseUrl + /subscriptions/&lt;faction guid&gt;/to_portal.
        /// </summary>
        public string GeneratePortalUrl(Guid faction_id)
        {
            var request = $"/subscriptions/{faction_id.ToString()}/to_portal";
            return Sdk.BaseUrl + request;
        }
    }
}
