/*
 * Builds a DisableDeviceResponse from the unmarshalling context. It keeps the HTTP response and
 * reads requestId, code and message from keys prefixed device/DisableDevice.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class DisableDeviceResponseUnmarshaller {
        public static DisableDeviceResponse Unmarshall(UnmarshallerContext _ctx) {
			return new DisableDeviceResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("device/DisableDevice.requestId"),
				code = _ctx.StringValue("device/DisableDevice.code"),
				message = _ctx.StringValue("device/DisableDevice.message")
			};
        }
    }
}
