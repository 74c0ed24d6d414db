/*
 * Builds the POST call that registers a device under a project and product. Each setter stores the
 * value in its backing field and at once writes it into BodyParameters, so the getter and the body
 * agree after every assignment. A property that is never set is not added by this class.
 * GetResponse passes the reply to CreateDeviceResponseUnmarshaller, whose result carries iotId and
 * deviceKey.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class CreateDeviceRequest : RpcYcsRequest<CreateDeviceResponse>
    {
        #region Parameters

        private String _projectId;
        private String _productId;
        private String _deviceId;
        private String _deviceName;
        private String _deviceDesc;
        private String _deviceVersion;

        #endregion

        /// <summary>
        /// The base receives the version string and the action path. POST goes with the setters,
        /// which all write to BodyParameters rather than QueryParameters.
        /// </summary>
        public CreateDeviceRequest() : base("V1.0", "device/CreateDevice")
        {
            Method = MethodType.POST;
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
                DictionaryUtil.Add<String>(BodyParameters, "projectId", value);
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
                DictionaryUtil.Add<String>(BodyParameters, "productId", value);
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
                // deviceId is a separate field from the iotId returned in CreateDeviceResponse.
                // DeleteDeviceRequest, DisableDeviceRequest and EnableDeviceRequest accept both
                // names as query parameters.
                DictionaryUtil.Add<String>(BodyParameters, "deviceId", value);
            }
        }
        public String deviceName
        {
            get
            {
                return _deviceName;
            }
            set
            {
                _deviceName = value;
                DictionaryUtil.Add<String>(BodyParameters, "deviceName", value);
            }
        }
        public String deviceDesc
        {
            get
            {
                return _deviceDesc;
            }
            set
            {
                _deviceDesc = value;
                DictionaryUtil.Add<String>(BodyParameters, "deviceDesc", value);
            }
        }
        public String deviceVersion
        {
            get
            {
                return _deviceVersion;
            }
            set
            {
                _deviceVersion = value;
                DictionaryUtil.Add<String>(BodyParameters, "deviceVersion", value);
            }
        }
        public override CreateDeviceResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return CreateDeviceResponseUnmarshaller.Unmarshall(unmarshallerContext);

        }
    }
}
