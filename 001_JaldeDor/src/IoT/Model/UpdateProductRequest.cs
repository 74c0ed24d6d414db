using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// Partial update of a product via PATCH.
    /// </summary>
    public class UpdateProductRequest : RpcYcsRequest <UpdateProductResponse>
	{
		public UpdateProductRequest () : base("V1.0", "product/UpdateProduct")
		{
            Method = MethodType.PATCH;
		}
		private String _projectId;
		private String _productId;
		private String _productName;
		private String _productDesc;
		private String _productIcon;
		private String _thingModelId;
		/// <summary>
		/// These are non-nullable ints, so an unset field reads as 0 and cannot be told apart from
		/// an explicit 0. Nothing is sent until the setter runs.
		/// </summary>
		private int _productType;
		private int _netType;
		private int _dataProtocol;
 
		public String projectId {
			get {
				return _projectId;
			}
			set	{
				_projectId	= value;
				// The key ids go both in the query and in the body, and both entries are written
				// together on every assignment.
				DictionaryUtil.Add (QueryParameters, "projectId", value);
				DictionaryUtil.Add (BodyParameters, "projectId", value);
			}
		}
		public String productId {
			get {
				return _productId;
			}
			set	{
				_productId	= value;
				DictionaryUtil.Add (QueryParameters, "productId", value);
				DictionaryUtil.Add (BodyParameters, "productId", value);
			}
		}
		public String productName {
			get {
				return _productName;
			}
			set	{
				_productName	= value;
				DictionaryUtil.Add (BodyParameters, "productName", value);
			}
		}
		public String productDesc {
			get {
				return _productDesc;
			}
			set	{
				_productDesc	= value;
				DictionaryUtil.Add (BodyParameters, "productDesc", value);
			}
		}
		public String productIcon {
			get {
				return _productIcon;
			}
			set	{
				_productIcon	= value;
				DictionaryUtil.Add (BodyParameters, "productIcon", value);
			}
		}
		public String thingModelId {
			get {
				return _thingModelId;
			}
			set	{
				_thingModelId	= value;
				DictionaryUtil.Add (BodyParameters, "thingModelId", value);
			}
		}
		public int productType {
			get {
				return _productType;
			}
			set	{
				_productType	= value;
				// The int is passed as it is rather than as a string, unlike the nullable numbers
				// in the query requests.
				DictionaryUtil.Add (BodyParameters, "productType", value);
			}
		}
		public int netType {
			get {
				return _netType;
			}
			set	{
				_netType	= value;
				DictionaryUtil.Add (BodyParameters, "netType", value);
			}
		}
		public int dataProtocol {
			get {
				return _dataProtocol;
			}
			set	{
				_dataProtocol	= value;
				DictionaryUtil.Add (BodyParameters, "dataProtocol", value);
			}
		}

        public override UpdateProductResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return UpdateProductResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
