/*
 * Describes a GET call to the "device/GetGatewayBySubDevice" action at version "V1.0", carrying up
 * to four identifiers as query parameters. Each property setter keeps its value in a private field
 * and also adds it to QueryParameters, so assigning a property is what puts it on the request, and
 * a property never assigned is not sent. GetResponse hands the reply context to
 * GetGatewayBySubDeviceResponseUnmarshaller to build the typed response.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;
namespace JaldeDor.IoT.Model
{
    public class GetGatewayBySubDeviceRequest : RpcYcsRequest<GetGatewayBySubDeviceResponse> {

        private	string _projectId;

        private	string _productId;

        private	string _deviceId;

        private	string _iotId;
        /// <summary>
        /// Method is set to GET to match the setters, which write only into QueryParameters.
        /// </summary>
        public	GetGatewayBySubDeviceRequest()
            : base("V1.0", "device/GetGatewayBySubDevice") {
            Method = MethodType.GET;
        }
        	//项目编号
        public string projectId{
            get { return _projectId;}
            set { _projectId = value;
                DictionaryUtil.Add(QueryParameters,"projectId", value);
            } 
        }
        	//产品编号
        public string productId{
            get { return _productId;}
            set { _productId = value;
                DictionaryUtil.Add(QueryParameters,"productId", value);
            } 
        }
        	//子设备编号
        public string deviceId{
        	get { return _deviceId;}
        	set { _deviceId = value;
                DictionaryUtil.Add(QueryParameters,"deviceId", value);
            } 
        }
        	//子设备编号
        public string iotId{
            get { return _iotId;}
            set { _iotId = value;
                DictionaryUtil.Add(QueryParameters,"iotId", value);
            } 
        }
        public override GetGatewayBySubDeviceResponse GetResponse(UnmarshallerContext unmarshallerContext) {
            return GetGatewayBySubDeviceResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
