/*
 * Exposes command records as async calls that each build one RestRequestEx and pass it to the
 * shared Sdk's ExecuteAsync. Single-item calls fill a {command_id} placeholder. The faction
 * listing adds skip, take, order_by and descending as parameters. Create and update send the model
 * as JSON. A separate priority call carries its value in the path with no body at all.
 */
using RestSharp;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.SDK.Endpoints
{
    public class CommandEndpoint : EndpointBase
    {
        public CommandEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Fetches one command by id, wrapped in an ItemResult.
        /// </summary>
        public Task<ItemResult<Command>> GetCommandAsync(System.Guid command_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "commands/{command_id}";

            req.AddUrlSegment("command_id", command_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<Command>>(req, null);
        }

        /// <summary>
        /// Defaults ask for the first 10 commands of the faction; the sort field stays empty unless
        /// the caller supplies one.
        /// </summary>
        public Task<ListResult<Command>> GetCommandByFactionAsync(System.Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "commands/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return this.Sdk.ExecuteAsync<ListResult<Command>>(req, null);
        }

        public Task<ItemResult<Command>> CreateCommandAsync(Command command)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "commands";

            req.AddJsonBody(command);


            return this.Sdk.ExecuteAsync<ItemResult<Command>>(req, null);
        }

        /// <summary>
        /// PUT to the same path the GET uses, with the whole model serialized as the body.
        /// </summary>
        public Task<ItemResult<Command>> UpdateCommandAsync(System.Guid command_id, Command command)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "commands/{command_id}";

            req.AddUrlSegment("command_id", command_id.ToString());

            req.AddJsonBody(command);


            return this.Sdk.ExecuteAsync<ItemResult<Command>>(req, null);
        }

        /// <summary>
        /// Both values go into the path, so priority 5 for a command yields a POST to
        /// commands/{id}/update_priority/5. Nothing is sent in the body, and only an ActionResult
        /// comes back, not the updated command.
        /// </summary>
        public Task<ActionResult> UpdateCommandPriorityAsync(System.Guid command_id, int priority)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "commands/{command_id}/update_priority/{priority}";

            req.AddUrlSegment("command_id", command_id.ToString());
            req.AddUrlSegment("priority", priority.ToString());


            return this.Sdk.ExecuteAsync<ActionResult>(req, null);
        }

        /// <summary>
        /// Deletes by id and reports through an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteCommandAsync(System.Guid command_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "commands/{command_id}";

            req.AddUrlSegment("command_id", command_id.ToString());

            return this.Sdk.ExecuteAsync<ActionResult>(req, null);
        }
    }

}
