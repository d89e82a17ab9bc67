/*
 * Wraps the remote "projectsettings" resource. Each method builds one RestRequestEx and returns
 * Sdk.ExecuteAsync's task. Settings are listed only by project.
 */
namespace Talrolio.SDK.Endpoints
{
    using System;
    using System.Threading.Tasks;
    using RestSharp;
    using Talrolio.SDK.Models;

    
        public class ProjectSettingEndpoint : EndpointBase 
        {
                public ProjectSettingEndpoint(TalrolioSDK api) : base(api) { }
                
                /// <summary>
                /// A setting is addressed by its own id, without its project id. GET, PUT and
                /// DELETE share this path and differ only by verb.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProjectSetting>> GetProjectSettingAsync(Guid project_setting_id)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "projectsettings/{project_setting_id}";
                    request.AddUrlSegment("project_setting_id", project_setting_id.ToString());
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProjectSetting>>(request);
                }
                
                /// <summary>
                /// The project id fills the path, and the paging and sorting values go out
                /// unchanged as query values, defaulting to skip=0 and take=10.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.ProjectSetting>> GetProjectSettingByProjectAsync(Guid project_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "projectsettings/by_project/{project_id}";
                    request.AddUrlSegment("project_id", project_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.ProjectSetting>>(request);
                }
                
                /// <summary>
                /// The setting object is sent as the JSON body, with no id in the path.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProjectSetting>> CreateProjectSettingAsync(Talrolio.SDK.Models.ProjectSetting projectsetting)
                {
                    var request = new RestRequestEx(Method.POST);
                    request.Resource = "projectsettings";
                    request.AddJsonBody(projectsetting);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProjectSetting>>(request);
                }
                
                /// <summary>
                /// The id goes in the path and the setting in the body; the two are passed
                /// separately.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProjectSetting>> UpdateProjectSettingAsync(Guid project_setting_id, Talrolio.SDK.Models.ProjectSetting projectsetting)
                {
                    var request = new RestRequestEx(Method.PUT);
                    request.Resource = "projectsettings/{project_setting_id}";
                    request.AddUrlSegment("project_setting_id", project_setting_id.ToString());
                    request.AddJsonBody(projectsetting);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProjectSetting>>(request);
                }
                
                /// <summary>
                /// Deletes by setting id; the outcome is typed as ActionResult.
                /// </summary>
                public Task<ActionResult> DeleteProjectSettingAsync(Guid project_setting_id)
                {
                    var request = new RestRequestEx(Method.DELETE);
                    request.Resource = "projectsettings/{project_setting_id}";
                    request.AddUrlSegment("project_setting_id", project_setting_id.ToString());
                    return Sdk.ExecuteAsync<ActionResult>(request);
                }
    }
}
