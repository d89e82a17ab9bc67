using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
	/// <summary>
	/// API endpoints for commands interactions with the Talrolio server.
	/// </summary>
	public class CommandsEndpoint:EndpointBase
	{
		/// <summary>
		/// Sdk is set by EndpointBase from this argument. Commands are always scoped to a faction
		/// in the path.
		/// </summary>
		public CommandsEndpoint (TalrolioSDK api)
			:base(api){}
		
		/// <summary>
		/// Get all commands for the faction.
		/// </summary>
		/// <param name="faction_id">The faction to get the commands.</param>
		/// <returns>A list of commands the faction is authorized to execute. Mostly control commands such as "enable", "disable" etc.</returns>
		public Task<ListResult<Command>> GetForFactionAsync(Guid faction_id)
		{
			var request = new RestRequestEx (RestSharp.Method.GET);
			// A single unpaged request. No skip or take is sent, even though the result is a
			// ListResult.
			request.Resource = "commands/for_faction/{faction_id}";

			request.AddUrlSegment ("faction_id", faction_id.ToString());

			return Sdk.ExecuteAsync<ListResult<Command>> (request);
		}

		/// <summary>
		/// Execute a command for the faction.
		/// </summary>
		/// <param name="faction_id">The faction to execute the command for.</param>
		/// <param name="input">Execution parameters such as identifiers.</param>
		/// <returns>NoResult always.</returns>
		public Task<ActionResult> ExecuteCommandAsync(Guid faction_id,ExecuteCommandInput input)
		{
			var request = new RestRequestEx (RestSharp.Method.POST);
			// Execution is a POST whose path holds the faction and whose body holds the command
			// input.
			request.Resource = "commands/execute/{faction_id}";

			request.AddUrlSegment ("faction_id", faction_id.ToString());
			// The input object is serialized whole as JSON, and the faction id comes only from the
			// path.
			request.AddJsonBody(input);

			return Sdk.ExecuteAsync<ActionResult> (request);
		}

		/// <summary>
		/// Asks the Talrolio server for a form that must be built before its execution. Useful for operation based commands.
		/// </summary>
		/// <param name="faction_id">The faction to get the form for.</param>
		/// <param name="command_id">The command id to get the form for.</param>
		/// <returns>A form description including candidates for each item of the command like plans or scripts.</returns>
		public Task<ItemResult<Form>> PrepareCommandAsync(Guid faction_id,Guid command_id)
		{
			// Preparing is a POST with no body. Both ids are carried in the path.
			var request = new RestRequestEx (RestSharp.Method.POST);
			request.Resource = "commands/prepare/{faction_id}/{command_id}";

			request.AddUrlSegment ("faction_id", faction_id.ToString());
			// Both tokens must be replaced by name, or literal braces stay in the URL.
			request.AddUrlSegment ("command_id", command_id.ToString());

			return Sdk.ExecuteAsync<ItemResult<Form>> (request);
		}
	}
}
