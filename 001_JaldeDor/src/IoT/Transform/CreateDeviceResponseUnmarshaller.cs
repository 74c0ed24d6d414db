/*
 * Turns a create-device reply into a CreateDeviceResponse. The header fields come from the
 * device/CreateDevice keys, then a data object holds the iotId and deviceKey from the same reply.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    /// <summary>
    /// Builds a create-device result with the iotId and deviceKey the server issued.
    /// </summary>
    internal class CreateDeviceResponseUnmarshaller {
        public static CreateDeviceResponse Unmarshall(UnmarshallerContext _ctx) {
			CreateDeviceResponse createDeviceResponse = new CreateDeviceResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("device/CreateDevice.requestId"),
				code = _ctx.StringValue("device/CreateDevice.code"),
				message = _ctx.StringValue("device/CreateDevice.message")
			};
			CreateDeviceResponse.CreateDevice_Data createDevice_Data = new CreateDeviceResponse.CreateDevice_Data();
			createDevice_Data.iotId = _ctx.StringValue("device/CreateDevice.data.iotId");
			createDevice_Data.deviceKey = _ctx.StringValue("device/CreateDevice.data.deviceKey");
			// A data object is built and attached on every call, whatever values the two reads
			// gave.
			createDeviceResponse.data = createDevice_Data;

			return createDeviceResponse;
        }
    }
}
