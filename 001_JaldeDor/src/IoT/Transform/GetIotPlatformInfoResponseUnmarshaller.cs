/*
 * Reads platform information into a GetIotPlatformInfoResponse: the header fields, then one flat
 * data object under system/GetIotPlatformInfo.data. Most fields are strings copied straight
 * across, including the MQTT endpoint entries and the broker name, version, status and uptime.
 * Only startTime, runtime and the broker connection count are read as numbers.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class GetIotPlatformInfoResponseUnmarshaller {
        public static GetIotPlatformInfoResponse Unmarshall(UnmarshallerContext _ctx) {
			GetIotPlatformInfoResponse getIotPlatformInfoResponse = new GetIotPlatformInfoResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("system/GetIotPlatformInfo.requestId"),
				code = _ctx.StringValue("system/GetIotPlatformInfo.code"),
				message = _ctx.StringValue("system/GetIotPlatformInfo.message")
			};
			// The data object is created unconditionally, so the response always carries one,
			// whatever the reply holds.
			GetIotPlatformInfoResponse.GetIotPlatformInfo_Data getIotPlatformInfoResponse_data = new GetIotPlatformInfoResponse.GetIotPlatformInfo_Data();
			getIotPlatformInfoResponse_data.name = _ctx.StringValue("system/GetIotPlatformInfo.data.name");
			getIotPlatformInfoResponse_data.version = _ctx.StringValue("system/GetIotPlatformInfo.data.version");
			// startTime and runtime are read as long values, while the broker uptime further down
			// stays a string.
			getIotPlatformInfoResponse_data.startTime = _ctx.LongValue("system/GetIotPlatformInfo.data.startTime");
			getIotPlatformInfoResponse_data.runtime = _ctx.LongValue("system/GetIotPlatformInfo.data.runtime");
			getIotPlatformInfoResponse_data.hostInfo = _ctx.StringValue("system/GetIotPlatformInfo.data.hostInfo");
			// The six MQTT entries (TCP, TLS, WS, WSS, web, app) are kept as raw strings; none is
			// parsed here.
			getIotPlatformInfoResponse_data.mqttTcp = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttTcp");
			getIotPlatformInfoResponse_data.mqttTls = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttTls");
			getIotPlatformInfoResponse_data.mqttWs = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttWs");
			getIotPlatformInfoResponse_data.mqttWss = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttWss");
			getIotPlatformInfoResponse_data.mqttWeb = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttWeb");
			getIotPlatformInfoResponse_data.mqttApp = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttApp");
			getIotPlatformInfoResponse_data.extendInfo = _ctx.StringValue("system/GetIotPlatformInfo.data.extendInfo");
			getIotPlatformInfoResponse_data.mqttBrokeName = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttBrokeName");
			getIotPlatformInfoResponse_data.mqttBrokeVer = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttBrokeVer");
			getIotPlatformInfoResponse_data.mqttBrokeStatus = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttBrokeStatus");
			getIotPlatformInfoResponse_data.mqttBrokeUptime = _ctx.StringValue("system/GetIotPlatformInfo.data.mqttBrokeUptime");
			// The connection count is read with LongValue and narrowed by an explicit cast to the
			// field's int? type. It is the only such conversion in this reader.
			getIotPlatformInfoResponse_data.mqttBrokeConnections = (int?)_ctx.LongValue("system/GetIotPlatformInfo.data.mqttBrokeConnections");
			getIotPlatformInfoResponse.data = getIotPlatformInfoResponse_data;
        
			return getIotPlatformInfoResponse;
        }
    }
}
