/*
 * Builds a DeleteProjectResponse from the unmarshalling context. It keeps the HTTP response and
 * reads requestId, code and message from keys prefixed project/DeleteProject.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class DeleteProjectResponseUnmarshaller {
        public static DeleteProjectResponse Unmarshall(UnmarshallerContext _ctx) {
			return new DeleteProjectResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("project/DeleteProject.requestId"),
				code = _ctx.StringValue("project/DeleteProject.code"),
				message = _ctx.StringValue("project/DeleteProject.message")
			};
        }
    }
}
