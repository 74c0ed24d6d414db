/*
 * Builds a GetDevicePropertyResponse from the key-value pairs held in an UnmarshallerContext. The
 * request id, code and message come from fixed keys. Then one device-info entry is read for each
 * index of the property array, and the list is wrapped in a Data object that becomes the
 * response's data.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class GetDevicePropertyResponseUnmarshaller
    {
        public static GetDevicePropertyResponse Unmarshall(UnmarshallerContext _ctx)
        {
            GetDevicePropertyResponse getDevicePropertyResponse = new GetDevicePropertyResponse();

            getDevicePropertyResponse.HttpResponse = _ctx.HttpResponse;
            getDevicePropertyResponse.requestId = _ctx.StringValue("property/GetDeviceProperty.requestId");
            getDevicePropertyResponse.code = _ctx.StringValue("property/GetDeviceProperty.code");
            getDevicePropertyResponse.message = _ctx.StringValue("property/GetDeviceProperty.message");
            JaldeDor.IoT.Model.GetDevicePropertyResponse.GetDeviceProperty_Data getDeviceProperty_Data = new JaldeDor.IoT.Model.GetDevicePropertyResponse.GetDeviceProperty_Data();
            List<JaldeDor.IoT.Model.GetDevicePropertyResponse.GetDeviceProperty_Data.GetDeviceProperty_DeviceInfo> list = new List<JaldeDor.IoT.Model.GetDevicePropertyResponse.GetDeviceProperty_Data.GetDeviceProperty_DeviceInfo>();
            // The count comes from the ".Length" key, and because it sits in the loop condition it
            // is looked up again on every pass. A count of zero leaves the list empty but still
            // attached.
            for (int i = 0; i < _ctx.Length("property/GetDeviceProperty.Length"); i++)
            {
                // Each item's keys are built from the loop index, so for i = 2 the value comes
                // from "property/GetDeviceProperty[2].value". Items are read from the top-level
                // array, not from a data node.
                list.Add(new JaldeDor.IoT.Model.GetDevicePropertyResponse.GetDeviceProperty_Data.GetDeviceProperty_DeviceInfo
                {
                    time = _ctx.LongValue("property/GetDeviceProperty[" + i + "].time"),
                    value = _ctx.StringValue("property/GetDeviceProperty[" + i + "].value"),
                    unit = _ctx.StringValue("property/GetDeviceProperty[" + i + "].unit"),
                    unitName = _ctx.StringValue("property/GetDeviceProperty[" + i + "].unitName"),
                    name = _ctx.StringValue("property/GetDeviceProperty[" + i + "].name"),
                    dataType = _ctx.StringValue("property/GetDeviceProperty[" + i + "].dataType"),
                    identifier = _ctx.StringValue("property/GetDeviceProperty[" + i + "].identifier"),
                });
            }
            getDeviceProperty_Data.list = list;
            getDevicePropertyResponse.data = getDeviceProperty_Data;
            return getDevicePropertyResponse;
        }
    }
}
