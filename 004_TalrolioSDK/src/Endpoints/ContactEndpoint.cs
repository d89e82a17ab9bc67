namespace Talrolio.SDK.Endpoints
{
    using Models;
    using RestSharp;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps the contact routes; contacts are listed through a keyword search rather than by a
    /// parent id.
    /// </summary>
    public class ContactEndpoint : EndpointBase
    {
        public ContactEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns single Contact object
        /// </summary>
        public Task<ItemResult<Contact>> GetContactAsync(Guid contact_id)
        {
            var req = new RestRequestEx(Method.GET);

            // A single contact is addressed by its own id, with no parent in the path.
            req.Resource = "contacts/{contact_id}";
	    req.AddUrlSegment("contact_id", contact_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Contact>>(req);
        }

        /// <summary>
        /// Get multiple Contacts resources
        /// </summary>
        /// <param name='keyword'>
        /// keyword search term
        /// </param>
        /// <param name='skip'>
        /// Results to omit from the response
        /// </param>
        /// <param name='take'>
        /// Results to return in the response
        /// </param>
        /// <param name='order_by'>
        /// Field for the server to order responses
        /// </param>
        /// <param name='descending'>
        /// Flag to indicate that descending order is desired
        /// </param>
        public Task<ListResult<Contact>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            // Searches all contacts; keyword, skip, take, order_by and descending are all sent as
            // query values.
            var req = new RestRequestEx(Method.GET);

            req.Resource = "contacts";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            // An empty keyword is still sent, so the server decides whether it matches everything.
            req.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Contact>>(req);
        }


        /// <summary>
        /// Creates a new Contact object
        /// </summary>
        public Task<ItemResult<Contact>> CreateContactAsync(Contact contact)
        {
            var req = new RestRequestEx(Method.POST);

            req.Resource = "contacts";

            // The contact is serialized whole into the JSON body.
            req.AddJsonBody(contact);

            return Sdk.ExecuteAsync<ItemResult<Contact>>(req);
        }
        /// <summary>
        /// Updates a Contact object
        /// </summary>
        public Task<ItemResult<Contact>> UpdateContactAsync(Guid contact_id, Contact contact)
        {
            var req = new RestRequestEx(Method.PUT);

            // The id in the path picks which contact is replaced by the body.
            req.Resource = "contacts/{contact_id}";

            req.AddUrlSegment("contact_id", contact_id.ToString());

            req.AddJsonBody(contact);

            return Sdk.ExecuteAsync<ItemResult<Contact>>(req);
        }
        /// <summary>
        /// Deletes a Contact object
        /// </summary>
        public Task<ActionResult> DeleteContactAsync(Guid contact_id)
        {
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "contacts/{contact_id}";

            req.AddUrlSegment("contact_id", contact_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
