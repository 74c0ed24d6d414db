/*
 * Builds a GET call to the device/SyncAllDeviceStatus action with no parameters. GetResponse
 * passes the reply to SyncAllDeviceStatusResponseUnmarshaller, whose result carries three counts.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class SyncAllDeviceStatusRequest : RpcYcsRequest<SyncAllDeviceStatusResponse>
    {        
        public SyncAllDeviceStatusRequest() : base("V1.0", "device/SyncAllDeviceStatus")
        {
            Method = MethodType.GET;
        }

        public override SyncAllDeviceStatusResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return SyncAllDeviceStatusResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
