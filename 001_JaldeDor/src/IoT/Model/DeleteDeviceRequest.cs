/*
 * Builds the call that deletes a device, sent with the DELETE method. Unlike the create requests,
 * every setter writes into QueryParameters, so the ids travel in the query rather than in a body.
 * GetResponse passes the reply to DeleteDeviceResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class DeleteDeviceRequest : RpcYcsRequest<DeleteDeviceResponse>
    {
        private String _projectId;
        private String _productId;
        private String _deviceId;
        /// <summary>
        /// The device can be named by deviceId, iotId or both. Nothing here requires either one or
        /// checks that they agree, and an unset one is simply not added.
        /// </summary>
        private String _iotId;

        public DeleteDeviceRequest() : base("V1.0", "device/DeleteDevice")
        {
            // Changing this to POST would not move the parameters, since the setters write
            // QueryParameters directly.
            Method = MethodType.DELETE;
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
        public override DeleteDeviceResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return DeleteDeviceResponseUnmarshaller.Unmarshall(unmarshallerContext);

        }
    }
}
