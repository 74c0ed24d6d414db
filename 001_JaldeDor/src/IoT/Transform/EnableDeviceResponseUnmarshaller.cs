/*
 * Builds an EnableDeviceResponse from the unmarshalling context. It keeps the HTTP response and
 * reads requestId, code and message from keys prefixed device/EnableDevice.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class EnableDeviceResponseUnmarshaller {
        public static EnableDeviceResponse Unmarshall(UnmarshallerContext _ctx) {
			return new EnableDeviceResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("device/EnableDevice.requestId"),
				code = _ctx.StringValue("device/EnableDevice.code"),
				message = _ctx.StringValue("device/EnableDevice.message")
			};
        }
    }
}
