/*
 * Reads the state of a gateway's sub-devices into a GetGwSubDeviceStateResponse. After the header
 * fields, it fills one data object with four status counts and the paging figures. It then reads a
 * DeviceStatus_Data for each index under property/GetGwSubDeviceState.data. Each element carries
 * only a device id, a status and a last online time.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class GetGwSubDeviceStateResponseUnmarshaller {
        public static GetGwSubDeviceStateResponse Unmarshall(UnmarshallerContext _ctx) {
			GetGwSubDeviceStateResponse getGwSubDeviceStateResponse = new GetGwSubDeviceStateResponse();
			getGwSubDeviceStateResponse.HttpResponse = _ctx.HttpResponse;
			getGwSubDeviceStateResponse.requestId = _ctx.StringValue("property/GetGwSubDeviceState.requestId");
			getGwSubDeviceStateResponse.code = _ctx.StringValue("property/GetGwSubDeviceState.code");
			getGwSubDeviceStateResponse.message = _ctx.StringValue("property/GetGwSubDeviceState.message");

			GetGwSubDeviceStateResponse.GetGwSubDeviceState_Data getGwSubDeviceStateResponse_data = new GetGwSubDeviceStateResponse.GetGwSubDeviceState_Data();
			// The four counts (disabled, offline, online, not active) are read as given. Nothing
			// here sums them or compares them with total or the list length.
			getGwSubDeviceStateResponse_data.disableCount = _ctx.IntegerValue("property/GetGwSubDeviceState.data.disableCount");
			getGwSubDeviceStateResponse_data.offLineCount = _ctx.IntegerValue("property/GetGwSubDeviceState.data.offLineCount");
			getGwSubDeviceStateResponse_data.onLineCount = _ctx.IntegerValue("property/GetGwSubDeviceState.data.onLineCount");
			getGwSubDeviceStateResponse_data.notActiveCount = _ctx.IntegerValue("property/GetGwSubDeviceState.data.notActiveCount");
			// The paging figures sit under the same "property/GetGwSubDeviceState.data." prefix as the counts.
			getGwSubDeviceStateResponse_data.currentPage = _ctx.IntegerValue("property/GetGwSubDeviceState.data.currentPage");
			getGwSubDeviceStateResponse_data.pageCount = _ctx.IntegerValue("property/GetGwSubDeviceState.data.pageCount");
			getGwSubDeviceStateResponse_data.pageSize = _ctx.IntegerValue("property/GetGwSubDeviceState.data.pageSize");
			getGwSubDeviceStateResponse_data.total = _ctx.IntegerValue("property/GetGwSubDeviceState.data.total");
			
			List<DeviceStatus_Data> getGwSubDeviceStateResponse_data_lists = new List<DeviceStatus_Data>();
			// The element count comes from data.Length and is re-read on each pass. With a length
			// of 0 the list stays empty, while the counts and paging figures keep their read
			// values.
			for (int i = 0; i < _ctx.Length("property/GetGwSubDeviceState.data.Length"); i++) {
				DeviceStatus_Data deviceStatus_Data = new DeviceStatus_Data();
				// Only three keys are read per element, so any other element fields in the reply
				// do not reach the result.
				deviceStatus_Data.lastOnlineTime = _ctx.LongValue("property/GetGwSubDeviceState.data["+ i +"].lastOnlineTime");
				deviceStatus_Data.iotId = _ctx.StringValue("property/GetGwSubDeviceState.data["+ i +"].iotId");
				deviceStatus_Data.status = _ctx.IntegerValue("property/GetGwSubDeviceState.data["+ i +"].status");
				getGwSubDeviceStateResponse_data_lists.Add(deviceStatus_Data);
			}
			// The list is attached to the data object before that object is attached to the
			// response.
			getGwSubDeviceStateResponse_data.list = getGwSubDeviceStateResponse_data_lists;
			getGwSubDeviceStateResponse.data = getGwSubDeviceStateResponse_data;

			return getGwSubDeviceStateResponse;
        }
    }
}
