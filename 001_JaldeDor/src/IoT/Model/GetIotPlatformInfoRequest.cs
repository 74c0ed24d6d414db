/*
 * Describes a parameterless GET call to "system/GetIotPlatformInfo" at version "V1.0", whose
 * GetResponse passes the reply context to GetIotPlatformInfoResponseUnmarshaller to build the
 * typed result.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Transform;
namespace JaldeDor.IoT.Model
{
    public class GetIotPlatformInfoRequest : RpcYcsRequest<GetIotPlatformInfoResponse> {


        public	GetIotPlatformInfoRequest()
            : base("V1.0", "system/GetIotPlatformInfo") {
            Method = MethodType.GET;
        }
        public override GetIotPlatformInfoResponse GetResponse(UnmarshallerContext unmarshallerContext) {
            return GetIotPlatformInfoResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
