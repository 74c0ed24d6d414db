/*
 * Builds a PATCH request that updates a device's name, key, description and version. The target is
 * given by project, product, device and iot ids. Each setter puts its value into BodyParameters,
 * so only the properties that were assigned appear in the body. GetResponse passes the reply to
 * UpdateDeviceResponseUnmarshaller.
 */
using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class UpdateDeviceRequest : RpcYcsRequest <UpdateDeviceResponse>
	{
		public UpdateDeviceRequest () : base("V1.0", "device/UpdateDevice")
		{
            // PATCH, with the fields carried in BodyParameters; a field that is never assigned is
            // simply absent from the body.
            Method = MethodType.PATCH;
		}
		private String _projectId;
		private String _productId;
		private String _deviceId;
		private String _deviceName;
		private String _deviceKey;
		private String _deviceDesc;
		private String _deviceVersion;
		private String _iotId;
 
		public String projectId {
			get {
				return _projectId;
			}
			set	{
				_projectId	= value;
				DictionaryUtil.Add (BodyParameters, "projectId", value);
			}
		}
		public String productId {
			get {
				return _productId;
			}
			set	{
				_productId	= value;
				DictionaryUtil.Add (BodyParameters, "productId", value);
			}
		}
		public String deviceId {
			get {
				return _deviceId;
			}
			set	{
				_deviceId	= value;
				DictionaryUtil.Add (BodyParameters, "deviceId", value);
			}
		}
		public String deviceName {
			get {
				return _deviceName;
			}
			set	{
				_deviceName	= value;
				DictionaryUtil.Add (BodyParameters, "deviceName", value);
			}
		}
		public String deviceKey {
			get {
				return _deviceKey;
			}
			set	{
				_deviceKey	= value;
				DictionaryUtil.Add (BodyParameters, "deviceKey", value);
			}
		}
		public String deviceDesc {
			get {
				return _deviceDesc;
			}
			set	{
				_deviceDesc	= value;
				DictionaryUtil.Add (BodyParameters, "deviceDesc", value);
			}
		}
		public String deviceVersion {
			get {
				return _deviceVersion;
			}
			set	{
				_deviceVersion	= value;
				DictionaryUtil.Add (BodyParameters, "deviceVersion", value);
			}
		}
		public String iotId {
			get {
				return _iotId;
			}
			set	{
				_iotId	= value;
				// iotId is the only field here that is added to both QueryParameters and
				// BodyParameters, so the same value appears in the URL query and in the body.
				// Every other setter writes only to the body.
				DictionaryUtil.Add (QueryParameters, "iotId", value);
				DictionaryUtil.Add (BodyParameters, "iotId", value);
			}
		}

        public override UpdateDeviceResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return UpdateDeviceResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
