/*
 * Reads the reply to a device service call into an InvokeDeviceServiceResponse. It reads the
 * header fields under property/InvokeDeviceService, then a data object holding the message id and
 * the output parameter.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class InvokeDeviceServiceResponseUnmarshaller {
        public static InvokeDeviceServiceResponse Unmarshall(UnmarshallerContext _ctx) {
			InvokeDeviceServiceResponse invokeDeviceServiceResponse = new InvokeDeviceServiceResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("property/InvokeDeviceService.requestId"),
				code = _ctx.StringValue("property/InvokeDeviceService.code"),
				message = _ctx.StringValue("property/InvokeDeviceService.message")
			};
			// outParameter is kept as a single string; its contents are not parsed here.
			InvokeDeviceServiceResponse.InvokeDeviceService_Data invokeDeviceServiceResponse_datas = new InvokeDeviceServiceResponse.InvokeDeviceService_Data();
			invokeDeviceServiceResponse_datas.messageId = _ctx.StringValue("property/InvokeDeviceService.data.messageId");
			invokeDeviceServiceResponse_datas.outParameter = _ctx.StringValue("property/InvokeDeviceService.data.outParameter");
			invokeDeviceServiceResponse.data = invokeDeviceServiceResponse_datas;
        
			return invokeDeviceServiceResponse;
        }
    }
}
