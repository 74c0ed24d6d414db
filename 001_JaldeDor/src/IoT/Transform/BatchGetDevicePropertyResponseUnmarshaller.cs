/*
 * Builds a BatchGetDevicePropertyResponse from the flattened reply. It reads the top-level
 * requestId, code and message first, then collects one DeviceProperty_Data per array element into
 * data.list. Every lookup goes through UnmarshallerContext, so missing entries give "" or null
 * instead of throwing.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    /// <summary>
    /// Builds the readings of one property for several devices; data is a root array, so entries
    /// are addressed as "property/BatchGetDeviceProperty[i]".
    /// </summary>
    internal class BatchGetDevicePropertyResponseUnmarshaller {
        public static BatchGetDevicePropertyResponse Unmarshall(UnmarshallerContext _ctx) {
			BatchGetDevicePropertyResponse batchGetDevicePropertyResponse = new BatchGetDevicePropertyResponse();
			batchGetDevicePropertyResponse.HttpResponse = _ctx.HttpResponse;
			// The key prefix must equal the request's ActionName, because DefaultYcsClient
			// flattens the reply under that name. With hidden arrays,
			// {"requestId":"r","data":[{"iotId":"a"}]} yields both "….requestId" and "…[0].iotId".
			batchGetDevicePropertyResponse.requestId = _ctx.StringValue("property/BatchGetDeviceProperty.requestId");
			batchGetDevicePropertyResponse.code = _ctx.StringValue("property/BatchGetDeviceProperty.code");
			batchGetDevicePropertyResponse.message = _ctx.StringValue("property/BatchGetDeviceProperty.message");

			BatchGetDevicePropertyResponse.BatchGetDeviceProperty_Data batchGetDeviceProperty_Data = new BatchGetDevicePropertyResponse.BatchGetDeviceProperty_Data();
			List<DeviceProperty_Data> list = new List<DeviceProperty_Data>();
			// The count comes from the Length key that JsonReader writes for an array; if that key
			// is absent the loop does not run and list stays empty, never null.
			for (int i = 0; i < _ctx.Length("property/BatchGetDeviceProperty.Length"); i++) {
				DeviceProperty_Data deviceProperty_Data = new DeviceProperty_Data();
				deviceProperty_Data.iotId = _ctx.StringValue("property/BatchGetDeviceProperty["+ i +"].iotId");
				// time is a nullable long, so absent or non-integer text leaves it null.
				deviceProperty_Data.time = _ctx.LongValue("property/BatchGetDeviceProperty["+ i +"].time");
				deviceProperty_Data.value = _ctx.StringValue("property/BatchGetDeviceProperty["+ i +"].value");
				list.Add(deviceProperty_Data);
			}
			batchGetDeviceProperty_Data.list = list;
			batchGetDevicePropertyResponse.data = batchGetDeviceProperty_Data;

			return batchGetDevicePropertyResponse;
        }
    }
}
