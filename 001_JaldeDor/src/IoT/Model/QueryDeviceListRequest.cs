using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Transform;
using JaldeDor.IoT.Core.Utils;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// GET request for one page of the devices in a project, optionally filtered by product.
    /// </summary>
    public class QueryDeviceListRequest : RpcYcsRequest<QueryDeviceListResponse>
    {
        
        /// <summary>
        /// The version and action path are fixed here, and GET makes every setter below add a query
        /// parameter.
        /// </summary>
        public QueryDeviceListRequest()
            : base("V1.0","device/QueryDeviceList")
        {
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
                // Each set writes the parameter at once, so a request sends only the fields that
                // were assigned.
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

        private int? _pageSize;
        public int? pageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                _pageSize = value;
                // ToString on a null int? gives an empty string, so setting null still adds the
                // key.
                DictionaryUtil.Add(QueryParameters, "pageSize", value.ToString());
            }
        }

        private int? _currentPage;
        public int? currentPage
        {
            get
            {
                return _currentPage;
            }
            set
            {
                _currentPage = value;
                // Read together with pageSize; the response reports the page actually served.
                DictionaryUtil.Add(QueryParameters, "currentPage", value.ToString());
            }
        }

					        /// <summary>
					        /// Maps the raw reply into the typed response through the matching
					        /// unmarshaller.
					        /// </summary>
					        public override QueryDeviceListResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryDeviceListResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
