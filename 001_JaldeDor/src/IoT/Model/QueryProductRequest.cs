/*
 * Builds a GET request for the V1.0 product/QueryProduct action, with projectId and productId
 * query values. Each setter stores the value and forwards it unchanged, null included, to
 * DictionaryUtil.Add on QueryParameters under the property name.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Transform;
using JaldeDor.IoT.Core.Utils;

namespace JaldeDor.IoT.Model
{
    public class QueryProductRequest : RpcYcsRequest<QueryProductResponse>
    {
        
        public QueryProductRequest()
            : base("V1.0","product/QueryProduct")
        {
			// Assigned after the base constructor, so GET wins over any method set there.
			Method = MethodType.GET;
        }

        private string _projectId;
        public string projectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                _projectId = value;
                DictionaryUtil.Add(QueryParameters, "projectId", value);
            }
        }

        private string _productId;
        public string productId
        {
            get
            {
                return _productId;
            }
            set
            {
                _productId = value;
                DictionaryUtil.Add(QueryParameters, "productId", value);
            }
        }

					        /// <summary>
					        /// Parses via QueryProductResponseUnmarshaller.
					        /// </summary>
					        public override QueryProductResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryProductResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
