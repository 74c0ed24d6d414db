/*
 * Reads a paged list of property values into a QueryDevicePropertyListResponse. After the header
 * fields and paging figures, each element of property/QueryDevicePropertyList.data becomes a
 * Property_Identifier_Data holding only a time and a value.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class QueryDevicePropertyListResponseUnmarshaller {
        public static QueryDevicePropertyListResponse Unmarshall(UnmarshallerContext _ctx) {
			QueryDevicePropertyListResponse queryDevicePropertyListResponse = new QueryDevicePropertyListResponse();
			queryDevicePropertyListResponse.HttpResponse = _ctx.HttpResponse;
			queryDevicePropertyListResponse.requestId = _ctx.StringValue("property/QueryDevicePropertyList.requestId");
			queryDevicePropertyListResponse.code = _ctx.StringValue("property/QueryDevicePropertyList.code");
			queryDevicePropertyListResponse.message = _ctx.StringValue("property/QueryDevicePropertyList.message");

			QueryDevicePropertyListResponse.QueryDevicePropertyList_Data queryDevicePropertyListResponse_data = new QueryDevicePropertyListResponse.QueryDevicePropertyList_Data();
			// The paging figures are copied as given, whatever the number of elements read below.
			queryDevicePropertyListResponse_data.currentPage = _ctx.IntegerValue("property/QueryDevicePropertyList.data.currentPage");
			queryDevicePropertyListResponse_data.pageCount = _ctx.IntegerValue("property/QueryDevicePropertyList.data.pageCount");
			queryDevicePropertyListResponse_data.pageSize = _ctx.IntegerValue("property/QueryDevicePropertyList.data.pageSize");
			queryDevicePropertyListResponse_data.total = _ctx.IntegerValue("property/QueryDevicePropertyList.data.total");
			
			List<Property_Identifier_Data> queryDevicePropertyListResponse_data_lists = new List<Property_Identifier_Data>();
			// The bound is data.Length, re-read each pass. A length of 3 reads data[0] to data[2]
			// in order.
			for (int i = 0; i < _ctx.Length("property/QueryDevicePropertyList.data.Length"); i++) {
				Property_Identifier_Data property_Identifier_Data = new Property_Identifier_Data();
				// time is read as a long from a key named time.
				property_Identifier_Data.time = _ctx.LongValue("property/QueryDevicePropertyList.data["+ i +"].time");
				// value is read as a string whatever the property's type; no numeric conversion
				// happens here.
				property_Identifier_Data.value = _ctx.StringValue("property/QueryDevicePropertyList.data["+ i +"].value");
				queryDevicePropertyListResponse_data_lists.Add(property_Identifier_Data);
			}
			queryDevicePropertyListResponse_data.list = queryDevicePropertyListResponse_data_lists;
			queryDevicePropertyListResponse.data = queryDevicePropertyListResponse_data;

			return queryDevicePropertyListResponse;
        }
    }
}
