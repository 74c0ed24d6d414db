/*
 * Builds a GET request that reads the properties of one device. Each setter stores its value in a
 * private field for the getter and also adds it to QueryParameters under the same name, so
 * parameters must be set before the request is sent. GetResponse passes the reply context to
 * GetDevicePropertyResponseUnmarshaller to produce the typed response.
 */
using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class GetDevicePropertyRequest : RpcYcsRequest <GetDevicePropertyResponse>
	{
		/// <summary>
		/// Passes the version and action path to the base request; every setter below writes to the
		/// query rather than the body.
		/// </summary>
		public GetDevicePropertyRequest () : base("V1.0", "property/GetDeviceProperty")
		{
            Method = MethodType.GET;
		}
		private String _projectId;
		private String _productId;
		private String _deviceId;
		private String _iotId;
 
		public String projectId {
			get {
				return _projectId;
			}
			set	{
				_projectId	= value;
				DictionaryUtil.Add (QueryParameters, "projectId", value);
			}
		}
		public String productId {
			get {
				return _productId;
			}
			set	{
				_productId	= value;
				DictionaryUtil.Add (QueryParameters, "productId", value);
			}
		}
		public String deviceId {
			get {
				return _deviceId;
			}
			set	{
				_deviceId	= value;
				DictionaryUtil.Add (QueryParameters, "deviceId", value);
			}
		}
		public String iotId {
			get {
				return _iotId;
			}
			set	{
				_iotId	= value;
				DictionaryUtil.Add (QueryParameters, "iotId", value);
			}
		}

        public override GetDevicePropertyResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return GetDevicePropertyResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
