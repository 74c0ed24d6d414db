/*
 * Builds a DeleteThingModelResponse from the unmarshalling context. It keeps the HTTP response and
 * reads requestId, code and message from keys under the thingModel/DeleteThingModel prefix.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class DeleteThingModelResponseUnmarshaller {
        public static DeleteThingModelResponse Unmarshall(UnmarshallerContext _ctx) {
			return new DeleteThingModelResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("thingModel/DeleteThingModel.requestId"),
				code = _ctx.StringValue("thingModel/DeleteThingModel.code"),
				message = _ctx.StringValue("thingModel/DeleteThingModel.message")
			};
        }
    }
}
