/*
 * Turns an UnmarshallerContext into a QueryDeviceListResponse. It reads the request id, code and
 * message first, then the paging counters of the data node, then one Device_Data for each index of
 * the data array. The counters and the list travel together in a QueryDeviceList_Data object,
 * which becomes the response's data. Every field is read through the context's typed lookups,
 * keyed by flat path strings.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class QueryDeviceListResponseUnmarshaller
    {
        public static QueryDeviceListResponse Unmarshall(UnmarshallerContext _ctx)
        {
            QueryDeviceListResponse queryDeviceListResponse = new QueryDeviceListResponse();

            queryDeviceListResponse.HttpResponse = _ctx.HttpResponse;
            queryDeviceListResponse.requestId = _ctx.StringValue("device/QueryDeviceList.requestId");
            queryDeviceListResponse.code = _ctx.StringValue("device/QueryDeviceList.code");
            queryDeviceListResponse.message = _ctx.StringValue("device/QueryDeviceList.message");
            JaldeDor.IoT.Model.QueryDeviceListResponse.QueryDeviceList_Data queryDeviceList_Data = new JaldeDor.IoT.Model.QueryDeviceListResponse.QueryDeviceList_Data();
            // The four paging counters sit under the same data node as the indexed entries read
            // below. Nothing here checks them against the number of entries actually read.
            queryDeviceList_Data.currentPage = _ctx.IntegerValue("device/QueryDeviceList.data.currentPage");
            queryDeviceList_Data.pageCount = _ctx.IntegerValue("device/QueryDeviceList.data.pageCount");
            queryDeviceList_Data.pageSize = _ctx.IntegerValue("device/QueryDeviceList.data.pageSize");
            queryDeviceList_Data.total = _ctx.IntegerValue("device/QueryDeviceList.data.total");
            List<JaldeDor.IoT.Model.Device_Data> list = new List<JaldeDor.IoT.Model.Device_Data>();
            // The entry count is looked up under "data.Length" and read again on every loop test.
            // For i = 0, the first device's id is read from
            // "device/QueryDeviceList.data[0].deviceId".
            for (int i = 0; i < _ctx.Length("device/QueryDeviceList.data.Length"); i++)
            {
                list.Add(new JaldeDor.IoT.Model.Device_Data
                {
                    updateTime = _ctx.LongValue("device/QueryDeviceList.data[" + i + "].updatedAt"),
                    createTime = _ctx.LongValue("device/QueryDeviceList.data[" + i + "].createdAt"),
                    lastOnlineTime = _ctx.LongValue("device/QueryDeviceList.data[" + i + "].lastOnlineTime"),
                    firstOnlineTime = _ctx.LongValue("device/QueryDeviceList.data[" + i + "].firstOnlineTime"),
                    deviceDesc = _ctx.StringValue("device/QueryDeviceList.data[" + i + "].deviceDesc"),
                    deviceName = _ctx.StringValue("device/QueryDeviceList.data[" + i + "].deviceName"),
                    projectId = _ctx.StringValue("device/QueryDeviceList.data[" + i + "].projectId"),
                    productId = _ctx.StringValue("device/QueryDeviceList.data[" + i + "].productId"),
                    deviceId = _ctx.StringValue("device/QueryDeviceList.data[" + i + "].deviceId"),
                    deviceVersion = _ctx.StringValue("device/QueryDeviceList.data[" + i + "].deviceVersion"),
                    status = _ctx.IntegerValue("device/QueryDeviceList.data[" + i + "].status"),
                    deviceKey = _ctx.StringValue("device/QueryDeviceList.data[" + i + "].deviceKey"),
                    iotId = _ctx.StringValue("device/QueryDeviceList.data[" + i + "].iotId"),
                    parentIotId = _ctx.StringValue("device/QueryDeviceList.data[" + i + "].parentIotId"),
                });
            }
            queryDeviceList_Data.list = list;
            queryDeviceListResponse.data = queryDeviceList_Data;
            return queryDeviceListResponse;
        }
    }
}
