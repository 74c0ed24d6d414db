/*
 * Reads a paged list of device log entries into a QueryDeviceLogsListResponse. Paging figures come
 * from property/QueryDeviceLogsList.data, and each log entry from data[i] for every index below
 * data.Length. Each DeviceLogs_Data holds a device id, two integer type codes, a time, and the
 * content, message id and topic strings.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class QueryDeviceLogsListResponseUnmarshaller {
        public static QueryDeviceLogsListResponse Unmarshall(UnmarshallerContext _ctx) {
			QueryDeviceLogsListResponse queryDeviceLogsListResponse = new QueryDeviceLogsListResponse();
			queryDeviceLogsListResponse.HttpResponse = _ctx.HttpResponse;
			queryDeviceLogsListResponse.requestId = _ctx.StringValue("property/QueryDeviceLogsList.requestId");
			queryDeviceLogsListResponse.code = _ctx.StringValue("property/QueryDeviceLogsList.code");
			queryDeviceLogsListResponse.message = _ctx.StringValue("property/QueryDeviceLogsList.message");

			QueryDeviceLogsListResponse.QueryDeviceLogsList_Data queryDeviceLogsListResponse_data = new QueryDeviceLogsListResponse.QueryDeviceLogsList_Data();
			queryDeviceLogsListResponse_data.currentPage = _ctx.IntegerValue("property/QueryDeviceLogsList.data.currentPage");
			queryDeviceLogsListResponse_data.pageCount = _ctx.IntegerValue("property/QueryDeviceLogsList.data.pageCount");
			queryDeviceLogsListResponse_data.pageSize = _ctx.IntegerValue("property/QueryDeviceLogsList.data.pageSize");
			queryDeviceLogsListResponse_data.total = _ctx.IntegerValue("property/QueryDeviceLogsList.data.total");
			
			List<DeviceLogs_Data> queryDeviceLogsListResponse_data_lists = new List<DeviceLogs_Data>();
			// The bound is data.Length, re-read on each pass; a length of 0 leaves an empty list
			// on the response.
			for (int i = 0; i < _ctx.Length("property/QueryDeviceLogsList.data.Length"); i++) {
				DeviceLogs_Data deviceLogs_Data = new DeviceLogs_Data();
				deviceLogs_Data.iotId = _ctx.StringValue("property/QueryDeviceLogsList.data["+ i +"].iotId");
				// infoType and commType are integer codes copied as given; no value is checked
				// here.
				deviceLogs_Data.infoType = _ctx.IntegerValue("property/QueryDeviceLogsList.data["+ i +"].infoType");
				deviceLogs_Data.commType = _ctx.IntegerValue("property/QueryDeviceLogsList.data["+ i +"].commType");
				// Unlike the event and service readers, time comes from a key named time, not
				// createdAt.
				deviceLogs_Data.time = _ctx.LongValue("property/QueryDeviceLogsList.data["+ i +"].time");
				deviceLogs_Data.content = _ctx.StringValue("property/QueryDeviceLogsList.data["+ i +"].content");
				deviceLogs_Data.messageId = _ctx.StringValue("property/QueryDeviceLogsList.data["+ i +"].messageId");
				deviceLogs_Data.topic = _ctx.StringValue("property/QueryDeviceLogsList.data["+ i +"].topic");
				// Entries are added in index order, so list position i matches data[i].
				queryDeviceLogsListResponse_data_lists.Add(deviceLogs_Data);
			}
			queryDeviceLogsListResponse_data.list = queryDeviceLogsListResponse_data_lists;
			queryDeviceLogsListResponse.data = queryDeviceLogsListResponse_data;

			return queryDeviceLogsListResponse;
        }
    }
}
