using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    /// <summary>
    /// Builds a create-thing-model result; the reply carries only requestId, code and message.
    /// </summary>
    internal class CreateThingModelResponseUnmarshaller {
        public static CreateThingModelResponse Unmarshall(UnmarshallerContext _ctx) {
			return new CreateThingModelResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("thingModel/CreateThingModel.requestId"),
				code = _ctx.StringValue("thingModel/CreateThingModel.code"),
				message = _ctx.StringValue("thingModel/CreateThingModel.message")
			};
        }
    }
}
