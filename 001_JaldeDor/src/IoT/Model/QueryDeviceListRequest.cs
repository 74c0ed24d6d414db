/*
 * Builds a GET request for the V1.0 device/QueryDeviceList action. Each setter keeps its value in
 * a backing field and passes it, keyed by the property name, to DictionaryUtil.Add on the
 * inherited QueryParameters. GetResponse turns the UnmarshallerContext into a
 * QueryDeviceListResponse through its unmarshaller.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Transform;
using JaldeDor.IoT.Core.Utils;

namespace JaldeDor.IoT.Model
{
    public class QueryDeviceListRequest : RpcYcsRequest<QueryDeviceListResponse>
    {
        
        public QueryDeviceListRequest()
            : base("V1.0","device/QueryDeviceList")
        {
			// Assigned after the base constructor runs, so GET takes effect over any method set
			// there.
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
                // The number is sent as text; for a null value Nullable ToString gives an empty
                // string, not the null that the string setters would pass.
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
                DictionaryUtil.Add(QueryParameters, "currentPage", value.ToString());
            }
        }

					        /// <summary>
					        /// Only maps the reply to the typed response; no parsing happens in
					        /// this class.
					        /// </summary>
					        public override QueryDeviceListResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryDeviceListResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
