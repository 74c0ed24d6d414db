/*
 * Builds a QueryDeviceResponse for a single device. The header fields are set in the object
 * initializer, then a Device_Data is filled from keys under "device/QueryDevice.data" and attached
 * as the response's data. It reads the same fields, with the same key names, as each entry of the
 * device-list unmarshaller, but from one data node instead of an indexed array.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class QueryDeviceResponseUnmarshaller
    {
        public static QueryDeviceResponse Unmarshall(UnmarshallerContext _ctx)
        {
            QueryDeviceResponse queryDeviceResponse = new QueryDeviceResponse
            {
                HttpResponse = _ctx.HttpResponse,
                requestId = _ctx.StringValue("device/QueryDevice.requestId"),
                code = _ctx.StringValue("device/QueryDevice.code"),
                message = _ctx.StringValue("device/QueryDevice.message")
            };
            JaldeDor.IoT.Model.Device_Data device_Data = new JaldeDor.IoT.Model.Device_Data();
            // As in the list form, the wire keys updatedAt and createdAt land in updateTime and
            // createTime, while lastOnlineTime and firstOnlineTime keep their names.
            device_Data.updateTime = _ctx.LongValue("device/QueryDevice.data.updatedAt");
            device_Data.createTime = _ctx.LongValue("device/QueryDevice.data.createdAt");
            device_Data.lastOnlineTime = _ctx.LongValue("device/QueryDevice.data.lastOnlineTime");
            device_Data.firstOnlineTime = _ctx.LongValue("device/QueryDevice.data.firstOnlineTime");
            device_Data.deviceDesc = _ctx.StringValue("device/QueryDevice.data.deviceDesc");
            device_Data.deviceName = _ctx.StringValue("device/QueryDevice.data.deviceName");
            device_Data.projectId = _ctx.StringValue("device/QueryDevice.data.projectId");
            device_Data.productId = _ctx.StringValue("device/QueryDevice.data.productId");
            device_Data.deviceId = _ctx.StringValue("device/QueryDevice.data.deviceId");
            device_Data.deviceVersion = _ctx.StringValue("device/QueryDevice.data.deviceVersion");
            // status is the only field here read as an integer.
            device_Data.status = _ctx.IntegerValue("device/QueryDevice.data.status");
            device_Data.deviceKey = _ctx.StringValue("device/QueryDevice.data.deviceKey");
            device_Data.iotId = _ctx.StringValue("device/QueryDevice.data.iotId");
            device_Data.parentIotId = _ctx.StringValue("device/QueryDevice.data.parentIotId");

            queryDeviceResponse.data = device_Data;
            return queryDeviceResponse;
        }
    }
}
