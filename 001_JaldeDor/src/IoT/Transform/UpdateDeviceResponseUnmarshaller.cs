/*
 * Builds an UpdateDeviceResponse holding only the HTTP response plus the request id, code and
 * message read from "device/UpdateDevice" keys; no data node is read, so the response carries no
 * data object.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class UpdateDeviceResponseUnmarshaller
    {
        public static UpdateDeviceResponse Unmarshall(UnmarshallerContext _ctx)
        {
            UpdateDeviceResponse updateDeviceResponse = new UpdateDeviceResponse
            {
                HttpResponse = _ctx.HttpResponse,
                requestId = _ctx.StringValue("device/UpdateDevice.requestId"),
                code = _ctx.StringValue("device/UpdateDevice.code"),
                message = _ctx.StringValue("device/UpdateDevice.message")               
            };

            return updateDeviceResponse;
        }
    }
}
