using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Suzy.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	/// <summary>
	/// Calls endpoints for Surveys.
	/// </summary>
	public class SurveyEndpoint : EndpointBase
	{
		/// <summary>
		/// Every survey route is scoped by faction_id, so the same user can hold a separate account
		/// in each faction.
		/// </summary>
		public SurveyEndpoint(TalrolioSDK api): base(api)
		{

		}

		/// <summary>
		/// Get the Faction User information for the authenticated User.
		/// </summary>
		/// <param name="faction_id">the ID of the Faction corresponding to a Suzy Account</param>
		/// <returns>a Suzy Account for the given Faction</returns> 		
	   	public Task<ItemResult<SuzyAccount>> GetSelfAsync(Guid faction_id)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			// "self" in the path means the signed-in user; no user ID is sent, so the identity
 			// comes from the client's authentication.
 			request.Resource = "surveys/{faction_id}/self";			
 			request.AddUrlSegment("faction_id", faction_id.ToString());			

 			return Sdk.ExecuteAsync<ItemResult<SuzyAccount>>(request);			
 		} 

		/// <summary>
		/// Get the Profile missions waiting for the authenticated User.
		/// </summary>
		/// <param name="faction_id">the ID of the Faction corresponding to a Suzy Account</param>
		/// <returns>A list of Profile-Survey Missions</returns> 		
	   	public Task<ListResult<MissionSlim>> GetSelfProfileQuestionsAsync(Guid faction_id)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			// This lists the profile missions still waiting to be filled in, as MissionSlim items.
 			request.Resource = "surveys/{faction_id}/self/profile_questions";			
 			request.AddUrlSegment("faction_id", faction_id.ToString());			

 			return Sdk.ExecuteAsync<ListResult<MissionSlim>>(request);			
 		}

		/// <summary>
		/// Update the authenticated User's demographic information.
		/// </summary>		
		/// <param name="faction_id">the ID of the Faction corresponding to a Suzy Account</param>
		/// <param name="profileData">the user's demographic data associated with a Profile mission</param>
		/// <returns>a Suzy Account for the given Faction</returns> 		
	   	public Task<ItemResult<SuzyAccount>> UpdateSelfAsync(Guid faction_id, SuzyProfileData profileData)                
 		{			
 			var request = new RestRequestEx(Method.POST);			
 			// This is a POST to a /self/update route, not a PUT, and it returns the refreshed
 			// account.
 			request.Resource = "surveys/{faction_id}/self/update";			
 			request.AddUrlSegment("faction_id", faction_id.ToString());			
 			request.AddJsonBody(profileData);			

 			return Sdk.ExecuteAsync<ItemResult<SuzyAccount>>(request);			
 		}

		/// <summary>
		/// Get Surveys that are available for the authenticated User.
		/// </summary>		
		/// <param name="faction_id">the ID of the Faction corresponding to a Suzy Account</param>
		/// <param name="skip">the number of results to start with</param>
		/// <param name="take">the number of results to take</param>
		/// <returns>A list of Suzy Missions and an renumeration message</returns> 		
	   	public Task<ListResult<MissionSlim, SuzyAccountFaction>> GetAvailableAsync(Guid faction_id, int skip = 0, int take = 10)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "surveys/{faction_id}/self/available";			
 			request.AddUrlSegment("faction_id", faction_id.ToString());
			// Only skip and take are sent here; there is no sort or keyword.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);

 			// The second type parameter carries the account-faction data returned alongside the
 			// mission list.
 			return Sdk.ExecuteAsync<ListResult<MissionSlim, SuzyAccountFaction>>(request);			
 		}

		/// <summary>
		/// Get a mission that is about to be performed by the authenticated User.
		/// </summary>		
		/// <param name="faction_id">the ID of the Faction corresponding to a Suzy Account</param>
		/// <param name="mission_id">the ID of a Mission to be performed</param>
		/// <returns>A Suzy Mission or an error message</returns> 		
	   	public Task<ItemResult<MissionSlim, SuzyAccountFaction>> GetForPerformingAsync(Guid faction_id, Guid mission_id)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			// Both the faction and the mission are path segments; the mission comes back paired
 			// with the account-faction data.
 			request.Resource = "surveys/{faction_id}/self/performing/{mission_id}";			
 			request.AddUrlSegment("faction_id", faction_id.ToString());			
 			request.AddUrlSegment("mission_id", mission_id.ToString());			

 			return Sdk.ExecuteAsync<ItemResult<MissionSlim, SuzyAccountFaction>>(request);			
 		}

		/// <summary>
		/// Submit a response to an action within a Suzy mission.
		/// </summary>		
		/// <param name="faction_id">the ID of the Faction corresponding to a Suzy Account</param>
		/// <param name="input">a data package containing the response details</param>
		/// <returns>A Suzy action and renumeration message</returns> 		
	   	public Task<ItemResult<ActionSlim, SuzyAccountFaction>> SubmitResponseAsync(Guid faction_id, SuzyRespondInput input)                
 		{			
 			var request = new RestRequestEx(Method.POST);			
 			// Respond and skip both take a SuzyRespondInput body and post to separate routes under
 			// the same faction.
 			request.Resource = "surveys/{faction_id}/respond";			
 			request.AddUrlSegment("faction_id", faction_id.ToString());							
 			request.AddJsonBody(input);			

 			return Sdk.ExecuteAsync<ItemResult<ActionSlim, SuzyAccountFaction>>(request);			
 		}

		/// <summary>
		/// Skip a Suzy mission that is about to be performed by the authenticated User.
		/// </summary>		
		/// <param name="faction_id">the ID of the Faction corresponding to a Suzy Account</param>
		/// <param name="input">a data package indicating the action to be skipped</param> 		
	   	public Task<ActionResult> SkipResponseAsync(Guid faction_id, SuzyRespondInput input)                
 		{			
 			var request = new RestRequestEx(Method.POST);			
 			// Skipping returns only an ActionResult, with no next action or account data.
 			request.Resource = "surveys/{faction_id}/skip";			
 			request.AddUrlSegment("faction_id", faction_id.ToString());							
 			request.AddJsonBody(input);			

 			return Sdk.ExecuteAsync<ActionResult>(request);			
 		} 
	}
}
