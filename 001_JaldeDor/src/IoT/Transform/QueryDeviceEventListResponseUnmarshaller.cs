/*
 * Reads a paged list of device events into a QueryDeviceEventListResponse. Header fields and the
 * four paging figures come from property/QueryDeviceEventList. Then one DeviceEvent_Data is read
 * for each index under data. The list is attached to the data object, and that object to the
 * response.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class QueryDeviceEventListResponseUnmarshaller {
        public static QueryDeviceEventListResponse Unmarshall(UnmarshallerContext _ctx) {
			QueryDeviceEventListResponse queryDeviceEventListResponse = new QueryDeviceEventListResponse();
			queryDeviceEventListResponse.HttpResponse = _ctx.HttpResponse;
			queryDeviceEventListResponse.requestId = _ctx.StringValue("property/QueryDeviceEventList.requestId");
			queryDeviceEventListResponse.code = _ctx.StringValue("property/QueryDeviceEventList.code");
			queryDeviceEventListResponse.message = _ctx.StringValue("property/QueryDeviceEventList.message");

			QueryDeviceEventListResponse.QueryDeviceEventList_Data queryDeviceEventListResponse_data = new QueryDeviceEventListResponse.QueryDeviceEventList_Data();
			// The paging figures are copied as given and are not checked against the number of
			// elements read below.
			queryDeviceEventListResponse_data.currentPage = _ctx.IntegerValue("property/QueryDeviceEventList.data.currentPage");
			queryDeviceEventListResponse_data.pageCount = _ctx.IntegerValue("property/QueryDeviceEventList.data.pageCount");
			queryDeviceEventListResponse_data.pageSize = _ctx.IntegerValue("property/QueryDeviceEventList.data.pageSize");
			queryDeviceEventListResponse_data.total = _ctx.IntegerValue("property/QueryDeviceEventList.data.total");
			
			List<DeviceEvent_Data> queryDeviceEventListResponse_data_lists = new List<DeviceEvent_Data>();
			// The bound is data.Length, re-read on each pass. A length of 2 reads data[0] and then
			// data[1], and adds them in that order.
			for (int i = 0; i < _ctx.Length("property/QueryDeviceEventList.data.Length"); i++) {
				DeviceEvent_Data deviceEvent_Data = new DeviceEvent_Data();
				deviceEvent_Data.eventType = _ctx.IntegerValue("property/QueryDeviceEventList.data["+ i +"].eventType");
				// The element's code is an integer, separate from the string code on the response
				// header.
				deviceEvent_Data.code = _ctx.IntegerValue("property/QueryDeviceEventList.data["+ i +"].code");
				// The event's createdAt key lands in the field named time.
				deviceEvent_Data.time = _ctx.LongValue("property/QueryDeviceEventList.data["+ i +"].createdAt");
				deviceEvent_Data.content = _ctx.StringValue("property/QueryDeviceEventList.data["+ i +"].content");
				queryDeviceEventListResponse_data_lists.Add(deviceEvent_Data);
			}
			queryDeviceEventListResponse_data.list = queryDeviceEventListResponse_data_lists;
			queryDeviceEventListResponse.data = queryDeviceEventListResponse_data;

			return queryDeviceEventListResponse;
        }
    }
}
