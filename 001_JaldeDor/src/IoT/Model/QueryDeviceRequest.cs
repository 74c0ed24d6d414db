using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Transform;
using JaldeDor.IoT.Core.Utils;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// GET request for a single device, looked up within a project and product.
    /// </summary>
    public class QueryDeviceRequest : RpcYcsRequest<QueryDeviceResponse>
    {
        
        /// <summary>
        /// Only the parameters that are assigned are sent, so unused identifiers can be left unset.
        /// </summary>
        public QueryDeviceRequest()
            : base("V1.0","device/QueryDevice")
        {
			Method = MethodType.GET;
        }

        private string _projectId;
        public string projectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                _projectId = value;
                DictionaryUtil.Add(QueryParameters, "projectId", value);
            }
        }

        private string _productId;
        public string productId
        {
            get
            {
                return _productId;
            }
            set
            {
                _productId = value;
                DictionaryUtil.Add(QueryParameters, "productId", value);
            }
        }

        private string _deviceId;
        public string deviceId
        {
            get
            {
                return _deviceId;
            }
            set
            {
                _deviceId = value;
                // Sent as its own query key beside iotId; the request may set either one or both.
                DictionaryUtil.Add(QueryParameters, "deviceId", value);
            }
        }

        private string _iotId;
        public string iotId
        {
            get
            {
                return _iotId;
            }
            set
            {
                _iotId = value;
                DictionaryUtil.Add(QueryParameters, "iotId", value);
            }
        }

					        /// <summary>
					        /// Parses the reply into QueryDeviceResponse.
					        /// </summary>
					        public override QueryDeviceResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryDeviceResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
