/*
 * Builds the GET call that enables a device, the counterpart of DisableDeviceRequest, with the
 * same four query parameters. GetResponse passes the reply to EnableDeviceResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;


namespace JaldeDor.IoT.Model
{
    public class EnableDeviceRequest : RpcYcsRequest<EnableDeviceResponse>
    {
        private String _projectId;
        private String _productId;
        private String _deviceId;
        /// <summary>
        /// As in DisableDeviceRequest, deviceId and iotId are each optional here and are not
        /// checked against each other. Only the setters that run add their key to QueryParameters.
        /// </summary>
        private String _iotId;

        public EnableDeviceRequest() : base("V1.0", "device/EnableDevice")
        {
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
                // iotId shares its name with the id returned in CreateDeviceResponse and listed in
                // DeviceStatus_Data and DeviceProperty_Data.
                DictionaryUtil.Add<String>(QueryParameters, "iotId", value);
            }
        }
        public override EnableDeviceResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return EnableDeviceResponseUnmarshaller.Unmarshall(unmarshallerContext);

        }
    }
}
