/*
 * Reads a broadcast publish reply into a PubBroadcastResponse, holding the header fields and a
 * data object with online and device counts.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class PubBroadcastResponseUnmarshaller {
        public static PubBroadcastResponse Unmarshall(UnmarshallerContext _ctx) {
			PubBroadcastResponse pubBroadcastResponse = new PubBroadcastResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("PubBroadcast.requestId"),
				code = _ctx.StringValue("PubBroadcast.code"),
				message = _ctx.StringValue("PubBroadcast.message")
			};
			// Keys in this reader start at PubBroadcast with no leading path segment, unlike keys
			// such as device/... or property/... in the other readers.
			PubBroadcastResponse.PubBroadcast_Data pubBroadcastResponse_datas = new PubBroadcastResponse.PubBroadcast_Data();
			pubBroadcastResponse_datas.onlineCount = _ctx.IntegerValue("PubBroadcast.data.onlineCount");
			pubBroadcastResponse_datas.deviceCount = _ctx.IntegerValue("PubBroadcast.data.deviceCount");
			pubBroadcastResponse.data = pubBroadcastResponse_datas;
        
			return pubBroadcastResponse;
        }
    }
}
