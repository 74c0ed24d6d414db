/*
 * Copies a device-state page reply out of the context into a response object by fixed key paths.
 * It reads the header fields first, then the count and paging figures under data, then one
 * DeviceStatus_Data per indexed entry. Every value comes through the context's StringValue,
 * IntegerValue, LongValue and Length calls, so each key string must match the keys the context
 * holds.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    /// <summary>
    /// Builds one page of device states: counts by state, paging figures and a per-device status
    /// list.
    /// </summary>
    internal class BatchGetDeviceStateResponseUnmarshaller {
        public static BatchGetDeviceStateResponse Unmarshall(UnmarshallerContext _ctx) {
			BatchGetDeviceStateResponse batchGetDeviceStateResponse = new BatchGetDeviceStateResponse();
			// The raw HTTP response is set on the result as well, alongside the parsed fields.
			batchGetDeviceStateResponse.HttpResponse = _ctx.HttpResponse;
			batchGetDeviceStateResponse.requestId = _ctx.StringValue("property/BatchGetDeviceState.requestId");
			batchGetDeviceStateResponse.code = _ctx.StringValue("property/BatchGetDeviceState.code");
			batchGetDeviceStateResponse.message = _ctx.StringValue("property/BatchGetDeviceState.message");

			BatchGetDeviceStateResponse.BatchGetDeviceState_Data batchGetDeviceState_Data = new BatchGetDeviceStateResponse.BatchGetDeviceState_Data();
			batchGetDeviceState_Data.disableCount = _ctx.IntegerValue("property/BatchGetDeviceState.data.disableCount");
			batchGetDeviceState_Data.offLineCount = _ctx.IntegerValue("property/BatchGetDeviceState.data.offLineCount");
			batchGetDeviceState_Data.onLineCount = _ctx.IntegerValue("property/BatchGetDeviceState.data.onLineCount");
			batchGetDeviceState_Data.notActiveCount = _ctx.IntegerValue("property/BatchGetDeviceState.data.notActiveCount");
			batchGetDeviceState_Data.currentPage = _ctx.IntegerValue("property/BatchGetDeviceState.data.currentPage");
			batchGetDeviceState_Data.pageCount = _ctx.IntegerValue("property/BatchGetDeviceState.data.pageCount");
			batchGetDeviceState_Data.pageSize = _ctx.IntegerValue("property/BatchGetDeviceState.data.pageSize");
			batchGetDeviceState_Data.total = _ctx.IntegerValue("property/BatchGetDeviceState.data.total");

			List<DeviceStatus_Data> list = new List<DeviceStatus_Data>();
			// The entry count comes from the data.Length key and is read again on each pass. Entry
			// keys put the index in brackets, so i = 2 reads data[2].iotId. A count of 0 leaves an
			// empty list rather than null.
			for (int i = 0; i < _ctx.Length("property/BatchGetDeviceState.data.Length"); i++) {
				DeviceStatus_Data deviceStatus_Data = new DeviceStatus_Data();
				// lastOnlineTime is read as a long, while status is read as an integer like the
				// counts above.
				deviceStatus_Data.lastOnlineTime = _ctx.LongValue("property/BatchGetDeviceState.data["+ i +"].lastOnlineTime");
				deviceStatus_Data.iotId = _ctx.StringValue("property/BatchGetDeviceState.data["+ i +"].iotId");
				deviceStatus_Data.status = _ctx.IntegerValue("property/BatchGetDeviceState.data["+ i +"].status");
				list.Add(deviceStatus_Data);
			}
			// The list is attached only after the loop, and the data object is set on the response
			// last.
			batchGetDeviceState_Data.list = list;
			batchGetDeviceStateResponse.data = batchGetDeviceState_Data;

			return batchGetDeviceStateResponse;
        }
    }
}
