/*
 * Builds a POST request that writes properties to one device. The device identifiers and the items
 * text go into BodyParameters rather than the query, and each setter updates its field and the
 * body entry together. GetResponse passes the reply to SetDevicePropertyResponseUnmarshaller.
 */
using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class SetDevicePropertyRequest : RpcYcsRequest <SetDevicePropertyResponse>
	{
		public SetDevicePropertyRequest () : base("V1.0", "property/SetDeviceProperty")
		{
            // Because the method is POST, every setter below targets BodyParameters.
            Method = MethodType.POST;
		}
		private String _projectId;
		private String _productId;
		private String _deviceId;
		private String _iotId;
		private String _items;
 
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
		public String iotId {
			get {
				return _iotId;
			}
			set	{
				_iotId	= value;
				DictionaryUtil.Add (BodyParameters, "iotId", value);
			}
		}
		/// <summary>
		/// items is forwarded as a ready-made string. This class neither builds nor checks its
		/// contents.
		/// </summary>
		public String items {
			get {
				return _items;
			}
			set	{
				_items	= value;
				DictionaryUtil.Add (BodyParameters, "items", value);
			}
		}

        public override SetDevicePropertyResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return SetDevicePropertyResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
