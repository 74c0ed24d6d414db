/*
 * Builds an UpdateThingModelResponse holding only the HTTP response plus the request id, code and
 * message read from "thingModel/UpdateThingModel" keys; no data node is read, so the response
 * carries no data object.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class UpdateThingModelResponseUnmarshaller
    {
        public static UpdateThingModelResponse Unmarshall(UnmarshallerContext _ctx)
        {
            UpdateThingModelResponse updateThingModelResponse = new UpdateThingModelResponse
            {
                HttpResponse = _ctx.HttpResponse,
                requestId = _ctx.StringValue("thingModel/UpdateThingModel.requestId"),
                code = _ctx.StringValue("thingModel/UpdateThingModel.code"),
                message = _ctx.StringValue("thingModel/UpdateThingModel.message")              
            };

            return updateThingModelResponse;
        }
    }
}
