/*
 * Builds a SetDevicePropertyResponse holding only the HTTP response plus the request id, code and
 * message read from "property/SetDeviceProperty" keys; no data payload is read, so the response
 * carries no data object.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class SetDevicePropertyResponseUnmarshaller
    {
        public static SetDevicePropertyResponse Unmarshall(UnmarshallerContext _ctx)
        {
            SetDevicePropertyResponse setDevicePropertyResponse = new SetDevicePropertyResponse
            {
                HttpResponse = _ctx.HttpResponse,
                requestId = _ctx.StringValue("property/SetDeviceProperty.requestId"),
                code = _ctx.StringValue("property/SetDeviceProperty.code"),
                message = _ctx.StringValue("property/SetDeviceProperty.message")
            };

            return setDevicePropertyResponse;
        }
    }
}
