/*
 * Turns the reply to a gateway lookup by sub-device into a GetGatewayBySubDeviceResponse. The
 * three header fields are read first. Then one Device_Data is filled from flat keys under
 * device/GetGatewayBySubDevice.data and attached as the single data object. No index is used here,
 * unlike the sub-device list reader, which fills the same Device_Data type once per element.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class GetGatewayBySubDeviceResponseUnmarshaller {
        public static GetGatewayBySubDeviceResponse Unmarshall(UnmarshallerContext _ctx) {
			GetGatewayBySubDeviceResponse getGatewayBySubDeviceResponse = new GetGatewayBySubDeviceResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("device/GetGatewayBySubDevice.requestId"),
				code = _ctx.StringValue("device/GetGatewayBySubDevice.code"),
				message = _ctx.StringValue("device/GetGatewayBySubDevice.message")
			};
			// The record is created unconditionally, so the response always gets a data object.
			// Its fields hold whatever the context returns for each key.
			Device_Data getGatewayBySubDeviceResponse_datas = new Device_Data();
			// Wire names differ from field names here: updatedAt feeds updateTime and createdAt
			// feeds createTime, while the two online times keep their names.
			getGatewayBySubDeviceResponse_datas.updateTime = _ctx.LongValue("device/GetGatewayBySubDevice.data.updatedAt");
			getGatewayBySubDeviceResponse_datas.createTime = _ctx.LongValue("device/GetGatewayBySubDevice.data.createdAt");
			getGatewayBySubDeviceResponse_datas.lastOnlineTime = _ctx.LongValue("device/GetGatewayBySubDevice.data.lastOnlineTime");
			getGatewayBySubDeviceResponse_datas.firstOnlineTime = _ctx.LongValue("device/GetGatewayBySubDevice.data.firstOnlineTime");
			getGatewayBySubDeviceResponse_datas.deviceDesc = _ctx.StringValue("device/GetGatewayBySubDevice.data.deviceDesc");
			getGatewayBySubDeviceResponse_datas.deviceName = _ctx.StringValue("device/GetGatewayBySubDevice.data.deviceName");
			getGatewayBySubDeviceResponse_datas.projectId = _ctx.StringValue("device/GetGatewayBySubDevice.data.projectId");
			getGatewayBySubDeviceResponse_datas.productId = _ctx.StringValue("device/GetGatewayBySubDevice.data.productId");
			getGatewayBySubDeviceResponse_datas.deviceId = _ctx.StringValue("device/GetGatewayBySubDevice.data.deviceId");
			getGatewayBySubDeviceResponse_datas.deviceVersion = _ctx.StringValue("device/GetGatewayBySubDevice.data.deviceVersion");
			// status is the only integer field. The four times are read as long values and the
			// rest as strings.
			getGatewayBySubDeviceResponse_datas.status = _ctx.IntegerValue("device/GetGatewayBySubDevice.data.status");
			getGatewayBySubDeviceResponse_datas.deviceKey = _ctx.StringValue("device/GetGatewayBySubDevice.data.deviceKey");
			getGatewayBySubDeviceResponse_datas.iotId = _ctx.StringValue("device/GetGatewayBySubDevice.data.iotId");
			getGatewayBySubDeviceResponse_datas.parentIotId = _ctx.StringValue("device/GetGatewayBySubDevice.data.parentIotId");
			// The record is attached only after all its fields are set; callers reach it through
			// this data field.
			getGatewayBySubDeviceResponse.data = getGatewayBySubDeviceResponse_datas;
        
			return getGatewayBySubDeviceResponse;
        }
    }
}
