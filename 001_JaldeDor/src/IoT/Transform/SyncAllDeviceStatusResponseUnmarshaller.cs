/*
 * Maps a SyncAllDeviceStatus reply onto its response object. It sets the header fields first, then
 * a data object with the three counts, each read as an integer from the
 * device/SyncAllDeviceStatus.data keys.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    /// <summary>
    /// Builds a status-resync result with the three correction counts.
    /// </summary>
    internal class SyncAllDeviceStatusResponseUnmarshaller {
        public static SyncAllDeviceStatusResponse Unmarshall(UnmarshallerContext _ctx) {
			SyncAllDeviceStatusResponse syncAllDeviceStatusResponse = new SyncAllDeviceStatusResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("device/SyncAllDeviceStatus.requestId"),
				code = _ctx.StringValue("device/SyncAllDeviceStatus.code"),
				message = _ctx.StringValue("device/SyncAllDeviceStatus.message")
			};
			// A new data object is built on every call and set on the response at the end, so data
			// is never left unset on a returned result.
			SyncAllDeviceStatusResponse.SyncAllDeviceStatus_Data syncAllDeviceStatus_Data = new SyncAllDeviceStatusResponse.SyncAllDeviceStatus_Data();
			syncAllDeviceStatus_Data.fixedOnlineCount = _ctx.IntegerValue("device/SyncAllDeviceStatus.data.fixedOnlineCount");
			syncAllDeviceStatus_Data.fixedOfflineCount = _ctx.IntegerValue("device/SyncAllDeviceStatus.data.fixedOfflineCount");
			syncAllDeviceStatus_Data.cascadedOfflineCount = _ctx.IntegerValue("device/SyncAllDeviceStatus.data.cascadedOfflineCount");
			syncAllDeviceStatusResponse.data = syncAllDeviceStatus_Data;

			return syncAllDeviceStatusResponse;
        }
    }
}
