/*
 * Builds an UpdateProjectResponse holding only the HTTP response plus the request id, code and
 * message read from "project/UpdateProject" keys; no data node is read, so the response carries no
 * data object.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class UpdateProjectResponseUnmarshaller
    {
        public static UpdateProjectResponse Unmarshall(UnmarshallerContext _ctx)
        {
            UpdateProjectResponse updateProjectResponse = new UpdateProjectResponse
            {
                HttpResponse = _ctx.HttpResponse,
                requestId = _ctx.StringValue("project/UpdateProject.requestId"),
                code = _ctx.StringValue("project/UpdateProject.code"),
                message = _ctx.StringValue("project/UpdateProject.message")              
            };

            return updateProjectResponse;
        }
    }
}
