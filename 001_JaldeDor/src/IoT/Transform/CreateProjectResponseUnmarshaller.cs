using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    /// <summary>
    /// Builds a create-project result; the reply carries only requestId, code and message.
    /// </summary>
    internal class CreateProjectResponseUnmarshaller {
        public static CreateProjectResponse Unmarshall(UnmarshallerContext _ctx) {
			return new CreateProjectResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("project/CreateProject.requestId"),
				code = _ctx.StringValue("project/CreateProject.code"),
				message = _ctx.StringValue("project/CreateProject.message")
			};
        }
    }
}
