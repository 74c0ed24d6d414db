using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    /// <summary>
    /// Builds a delete-device result; the reply carries only requestId, code and message.
    /// </summary>
    internal class DeleteDeviceResponseUnmarshaller {
        public static DeleteDeviceResponse Unmarshall(UnmarshallerContext _ctx) {
			return new DeleteDeviceResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("device/DeleteDevice.requestId"),
				code = _ctx.StringValue("device/DeleteDevice.code"),
				message = _ctx.StringValue("device/DeleteDevice.message")
			};
        }
    }
}
