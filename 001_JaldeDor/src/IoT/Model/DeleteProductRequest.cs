/*
 * Builds the DELETE call that removes a product from a project. Both setters write into
 * QueryParameters, so the ids go in the query. GetResponse passes the reply to
 * DeleteProductResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class DeleteProductRequest : RpcYcsRequest<DeleteProductResponse>
    {
        private String _projectId;
        /// <summary>
        /// Neither id is checked for null or empty here. If productId is never set, the request
        /// carries only projectId.
        /// </summary>
        private String _productId;

        public DeleteProductRequest() : base("V1.0", "product/DeleteProduct")
        {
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
        public override DeleteProductResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return DeleteProductResponseUnmarshaller.Unmarshall(unmarshallerContext);

        }
    }
}
