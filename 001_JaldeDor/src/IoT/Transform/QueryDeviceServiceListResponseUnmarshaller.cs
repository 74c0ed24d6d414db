/*
 * Reads a paged list of device service calls into a QueryDeviceServiceListResponse. After the
 * header fields and paging figures under property/QueryDeviceServiceList, each element of data
 * becomes a DeviceService_Data with a service type, a time, and the input and output parameter
 * strings.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class QueryDeviceServiceListResponseUnmarshaller {
        public static QueryDeviceServiceListResponse Unmarshall(UnmarshallerContext _ctx) {
			QueryDeviceServiceListResponse queryDeviceServiceListResponse = new QueryDeviceServiceListResponse();
			queryDeviceServiceListResponse.HttpResponse = _ctx.HttpResponse;
			queryDeviceServiceListResponse.requestId = _ctx.StringValue("property/QueryDeviceServiceList.requestId");
			queryDeviceServiceListResponse.code = _ctx.StringValue("property/QueryDeviceServiceList.code");
			queryDeviceServiceListResponse.message = _ctx.StringValue("property/QueryDeviceServiceList.message");

			QueryDeviceServiceListResponse.QueryDeviceServiceList_Data queryDeviceServiceListResponse_data = new QueryDeviceServiceListResponse.QueryDeviceServiceList_Data();
			// The paging figures are copied as given and never checked against the element count.
			queryDeviceServiceListResponse_data.currentPage = _ctx.IntegerValue("property/QueryDeviceServiceList.data.currentPage");
			queryDeviceServiceListResponse_data.pageCount = _ctx.IntegerValue("property/QueryDeviceServiceList.data.pageCount");
			queryDeviceServiceListResponse_data.pageSize = _ctx.IntegerValue("property/QueryDeviceServiceList.data.pageSize");
			queryDeviceServiceListResponse_data.total = _ctx.IntegerValue("property/QueryDeviceServiceList.data.total");
			
			List<DeviceService_Data> queryDeviceServiceListResponse_data_lists = new List<DeviceService_Data>();
			// The bound is data.Length, re-read on each pass. A length of 2 reads data[0] and then
			// data[1].
			for (int i = 0; i < _ctx.Length("property/QueryDeviceServiceList.data.Length"); i++) {
				DeviceService_Data deviceService_Data = new DeviceService_Data();
				// serviceType is an integer code copied without checks.
				deviceService_Data.serviceType = _ctx.IntegerValue("property/QueryDeviceServiceList.data["+ i +"].serviceType");
				// The element's createdAt key lands in the field named time.
				deviceService_Data.time = _ctx.LongValue("property/QueryDeviceServiceList.data["+ i +"].createdAt");
				// Both parameter fields are kept as raw strings, unparsed.
				deviceService_Data.inParameter = _ctx.StringValue("property/QueryDeviceServiceList.data["+ i +"].inParameter");
				deviceService_Data.outParameter = _ctx.StringValue("property/QueryDeviceServiceList.data["+ i +"].outParameter");
				queryDeviceServiceListResponse_data_lists.Add(deviceService_Data);
			}
			queryDeviceServiceListResponse_data.list = queryDeviceServiceListResponse_data_lists;
			queryDeviceServiceListResponse.data = queryDeviceServiceListResponse_data;

			return queryDeviceServiceListResponse;
        }
    }
}
