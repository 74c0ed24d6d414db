/*
 * Builds a GET request for the V1.0 device/QueryDevice action, taking projectId, productId,
 * deviceId and iotId as query values. Each setter stores its value in a backing field and forwards
 * the same value to DictionaryUtil.Add on QueryParameters under the property's name, so the getter
 * returns what was last assigned.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Transform;
using JaldeDor.IoT.Core.Utils;

namespace JaldeDor.IoT.Model
{
    public class QueryDeviceRequest : RpcYcsRequest<QueryDeviceResponse>
    {
        
        public QueryDeviceRequest()
            : base("V1.0","device/QueryDevice")
        {
			// Set after base construction, so it prevails over any method the base may set.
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
					        /// Delegates to QueryDeviceResponseUnmarshaller to build the typed
					        /// result from the context.
					        /// </summary>
					        public override QueryDeviceResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryDeviceResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
