/*
 * Builds the call that disables a device, sent with the GET method. Every setter writes into
 * QueryParameters, using the same four names as DeleteDeviceRequest and EnableDeviceRequest.
 * GetResponse passes the reply to DisableDeviceResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class DisableDeviceRequest : RpcYcsRequest<DisableDeviceResponse>
    {
        private String _projectId;
        private String _productId;
        private String _deviceId;
        /// <summary>
        /// The device can be named by deviceId, iotId or both. This class requires neither and does
        /// not check that they refer to the same device. An unset one is not added to the query.
        /// </summary>
        private String _iotId;

        public DisableDeviceRequest() : base("V1.0", "device/DisableDevice")
        {
            // With GET, the setters' writes to QueryParameters are the only way the ids are sent;
            // nothing is written to BodyParameters.
            Method = MethodType.GET;
        }
        public String projectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                _projectId = value;
                DictionaryUtil.Add<String>(QueryParameters, "projectId", value);
            }
        }
        public String productId
        {
            get
            {
                return _productId;
            }
            set
            {
                _productId = value;
                DictionaryUtil.Add<String>(QueryParameters, "productId", value);
            }
        }
        public String deviceId
        {
            get
            {
                return _deviceId;
            }
            set
            {
                _deviceId = value;
                DictionaryUtil.Add<String>(QueryParameters, "deviceId", value);
            }
        }
        public String iotId
        {
            get
            {
                return _iotId;
            }
            set
            {
                _iotId = value;
                DictionaryUtil.Add<String>(QueryParameters, "iotId", value);
            }
        }
        public override DisableDeviceResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return DisableDeviceResponseUnmarshaller.Unmarshall(unmarshallerContext);

        }
    }
}
