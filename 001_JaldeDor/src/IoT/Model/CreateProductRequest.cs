/*
 * Builds the POST call that creates a product in a project. String setters write their value into
 * BodyParameters unchanged. The three Int32 setters write the number as text with a leading "@",
 * the same prefix BatchGetDevicePropertyRequest puts on its id array. GetResponse passes the reply
 * to CreateProductResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class CreateProductRequest : RpcYcsRequest<CreateProductResponse>
    {
        #region Parameters
        private String _projectId;
        private String _productId;
        private String _productName;
        private String _productDesc;
        private String _productIcon;
        private String _thingModelId;

        /// <summary>
        /// These are plain Int32, not nullable like the paging fields of
        /// BatchGetDeviceStateRequest, so an unset one reads 0 from its getter. It is still absent
        /// from the body until its setter runs, because only the setter writes the key.
        /// </summary>
        private Int32 _productType;
        private Int32 _netType;
        private Int32 _dataProtocol;
        #endregion

        public CreateProductRequest() : base("V1.0", "product/CreateProduct")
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
        public String productName
        {
            get
            {
                return _productName;
            }
            set
            {
                _productName = value;
                DictionaryUtil.Add<String>(BodyParameters, "productName", value);
            }
        }
        public String productDesc
        {
            get
            {
                return _productDesc;
            }
            set
            {
                _productDesc = value;
                DictionaryUtil.Add<String>(BodyParameters, "productDesc", value);
            }
        }
        public String productIcon
        {
            get
            {
                return _productIcon;
            }
            set
            {
                _productIcon = value;
                DictionaryUtil.Add<String>(BodyParameters, "productIcon", value);
            }
        }
        /// <summary>
        /// Uses the same parameter name as CreateThingModelRequest and DeleteThingModelRequest. The
        /// value is sent as given, with no check against those requests.
        /// </summary>
        public String thingModelId
        {
            get
            {
                return _thingModelId;
            }
            set
            {
                _thingModelId = value;
                DictionaryUtil.Add<String>(BodyParameters, "thingModelId", value);
            }
        }
        public Int32 productType
        {
            get
            {
                return _productType;
            }
            set
            {
                _productType = value;
                // productType = 2 is written as "@2". There is no range check, so any Int32 the
                // caller sets is sent.
                DictionaryUtil.Add<String>(BodyParameters, "productType", "@" + value.ToString());
            }
        }
        public Int32 netType
        {
            get
            {
                return _netType;
            }
            set
            {
                _netType = value;
                // netType and dataProtocol follow the same rule. Each assignment calls
                // DictionaryUtil.Add again with the new text.
                DictionaryUtil.Add<String>(BodyParameters, "netType", "@" + value.ToString());
            }
        }
        public Int32 dataProtocol
        {
            get
            {
                return _dataProtocol;
            }
            set
            {
                _dataProtocol = value;
                DictionaryUtil.Add<String>(BodyParameters, "dataProtocol", "@" + value.ToString());
            }
        }
        public override CreateProductResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return CreateProductResponseUnmarshaller.Unmarshall(unmarshallerContext);

        }
    }
}
