/*
 * Wraps the remote "projects" resource. Each method builds a RestRequestEx, fills any placeholders
 * and query values, and returns the task from Sdk.ExecuteAsync unawaited. No state is kept between
 * calls.
 */
namespace Talrolio.SDK.Endpoints
{
    using System;
    using System.Threading.Tasks;
    using RestSharp;
    using Talrolio.SDK.Models;

    
        public class ProjectEndpoint : EndpointBase 
        {
                public ProjectEndpoint(TalrolioSDK api) : base(api) { }
                
                /// <summary>
                /// A project is read by its id alone. For example, id X gives "projects/X".
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.Project>> GetProjectAsync(Guid project_id)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "projects/{project_id}";
                    request.AddUrlSegment("project_id", project_id.ToString());
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Project>>(request);
                }
                
                /// <summary>
                /// Lists projects for one faction id in the path. skip, take, order_by and
                /// descending are sent unchanged as query values, so the defaults send skip=0 and
                /// take=10.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.Project>> GetProjectByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "projects/by_faction/{faction_id}";
                    request.AddUrlSegment("faction_id", faction_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Project>>(request);
                }
                
                /// <summary>
                /// Identical handling to the faction listing, keyed by the principal id instead.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.Project>> GetProjectByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "projects/by_principal/{principal_id}";
                    request.AddUrlSegment("principal_id", principal_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Project>>(request);
                }
                
                /// <summary>
                /// The project is serialized as the JSON body and posted to the bare collection
                /// path.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.Project>> CreateProjectAsync(Talrolio.SDK.Models.Project project)
                {
                    var request = new RestRequestEx(Method.POST);
                    request.Resource = "projects";
                    request.AddJsonBody(project);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Project>>(request);
                }
                
                /// <summary>
                /// Reuses GetProjectAsync's path, so GET, PUT and DELETE on "projects/{project_id}"
                /// differ only by verb. PUT also carries the project as the JSON body.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.Project>> UpdateProjectAsync(Guid project_id, Talrolio.SDK.Models.Project project)
                {
                    var request = new RestRequestEx(Method.PUT);
                    request.Resource = "projects/{project_id}";
                    request.AddUrlSegment("project_id", project_id.ToString());
                    request.AddJsonBody(project);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Project>>(request);
                }
                
                /// <summary>
                /// The DELETE verb with the project id alone; the result is typed as ActionResult.
                /// </summary>
                public Task<ActionResult> DeleteProjectAsync(Guid project_id)
                {
                    var request = new RestRequestEx(Method.DELETE);
                    request.Resource = "projects/{project_id}";
                    request.AddUrlSegment("project_id", project_id.ToString());
                    return Sdk.ExecuteAsync<ActionResult>(request);
                }
    }
}
