/*
 * Reads a paged list of a gateway's sub-devices into a GetGatewayToSubDeviceListResponse. Header
 * fields come first, then the paging figures from device/GetGatewayToSubDeviceList.data, then one
 * Device_Data per index from data[i] keys. The list is filled in index order and hung on the
 * paging object, which is then hung on the response, so callers see all three together.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class GetGatewayToSubDeviceListResponseUnmarshaller {
        public static GetGatewayToSubDeviceListResponse Unmarshall(UnmarshallerContext _ctx) {
			GetGatewayToSubDeviceListResponse getGatewayToSubDeviceListResponse = new GetGatewayToSubDeviceListResponse();
			getGatewayToSubDeviceListResponse.HttpResponse = _ctx.HttpResponse;
			getGatewayToSubDeviceListResponse.requestId = _ctx.StringValue("device/GetGatewayToSubDeviceList.requestId");
			getGatewayToSubDeviceListResponse.code = _ctx.StringValue("device/GetGatewayToSubDeviceList.code");
			getGatewayToSubDeviceListResponse.message = _ctx.StringValue("device/GetGatewayToSubDeviceList.message");

			GetGatewayToSubDeviceListResponse.GetGatewayToSubDeviceList_Data getGatewayToSubDeviceListResponse_data = new GetGatewayToSubDeviceListResponse.GetGatewayToSubDeviceList_Data();
			// currentPage, pageCount, pageSize and total come from the same data node whose
			// elements are read by index below. They are copied as given and never compared with
			// the list size.
			getGatewayToSubDeviceListResponse_data.currentPage = _ctx.IntegerValue("device/GetGatewayToSubDeviceList.data.currentPage");
			getGatewayToSubDeviceListResponse_data.pageCount = _ctx.IntegerValue("device/GetGatewayToSubDeviceList.data.pageCount");
			getGatewayToSubDeviceListResponse_data.pageSize = _ctx.IntegerValue("device/GetGatewayToSubDeviceList.data.pageSize");
			getGatewayToSubDeviceListResponse_data.total = _ctx.IntegerValue("device/GetGatewayToSubDeviceList.data.total");
			
			// The list starts empty, so a reply with zero elements yields an empty list rather
			// than no list.
			List<Device_Data> getGatewayToSubDeviceListResponse_data_lists = new List<Device_Data>();
			// The bound is data.Length, re-read from the context on every pass. For a length of 3,
			// indices 0, 1 and 2 are read, building keys such as
			// device/GetGatewayToSubDeviceList.data[1].deviceId.
			for (int i = 0; i < _ctx.Length("device/GetGatewayToSubDeviceList.data.Length"); i++) {
				Device_Data device_Data = new Device_Data();
				// updatedAt and createdAt map to updateTime and createTime, the same renaming as
				// in the single-device reader.
				device_Data.updateTime = _ctx.LongValue("device/GetGatewayToSubDeviceList.data["+ i +"].updatedAt");
				device_Data.createTime = _ctx.LongValue("device/GetGatewayToSubDeviceList.data["+ i +"].createdAt");
				device_Data.lastOnlineTime = _ctx.LongValue("device/GetGatewayToSubDeviceList.data["+ i +"].lastOnlineTime");
				device_Data.firstOnlineTime = _ctx.LongValue("device/GetGatewayToSubDeviceList.data["+ i +"].firstOnlineTime");
				device_Data.deviceDesc = _ctx.StringValue("device/GetGatewayToSubDeviceList.data["+ i +"].deviceDesc");
				device_Data.deviceName = _ctx.StringValue("device/GetGatewayToSubDeviceList.data["+ i +"].deviceName");
				device_Data.projectId = _ctx.StringValue("device/GetGatewayToSubDeviceList.data["+ i +"].projectId");
				device_Data.productId = _ctx.StringValue("device/GetGatewayToSubDeviceList.data["+ i +"].productId");
				device_Data.deviceId = _ctx.StringValue("device/GetGatewayToSubDeviceList.data["+ i +"].deviceId");
				device_Data.deviceVersion = _ctx.StringValue("device/GetGatewayToSubDeviceList.data["+ i +"].deviceVersion");
				device_Data.status = _ctx.IntegerValue("device/GetGatewayToSubDeviceList.data["+ i +"].status");
				device_Data.deviceKey = _ctx.StringValue("device/GetGatewayToSubDeviceList.data["+ i +"].deviceKey");
				device_Data.iotId = _ctx.StringValue("device/GetGatewayToSubDeviceList.data["+ i +"].iotId");
				device_Data.parentIotId = _ctx.StringValue("device/GetGatewayToSubDeviceList.data["+ i +"].parentIotId");
				// Elements are added in index order, so list position i holds element data[i].
				getGatewayToSubDeviceListResponse_data_lists.Add(device_Data);
			}
			// The list is set on the paging object before that object is set on the response.
			getGatewayToSubDeviceListResponse_data.list = getGatewayToSubDeviceListResponse_data_lists;
			getGatewayToSubDeviceListResponse.data = getGatewayToSubDeviceListResponse_data;

			return getGatewayToSubDeviceListResponse;
        }
    }
}
