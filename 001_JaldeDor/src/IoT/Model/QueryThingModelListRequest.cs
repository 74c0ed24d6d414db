/*
 * Builds a GET request for the V1.0 thingModel/QueryThingModelList action with projectId, pageSize
 * and currentPage query values. Each setter updates its backing field first, then passes the
 * value, as text for the numbers, to DictionaryUtil.Add on QueryParameters under the property's
 * name.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Transform;
using JaldeDor.IoT.Core.Utils;

namespace JaldeDor.IoT.Model
{
    public class QueryThingModelListRequest : RpcYcsRequest<QueryThingModelListResponse>
    {
        
        public QueryThingModelListRequest()
            : base("V1.0","thingModel/QueryThingModelList")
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
                // The string goes through as given, so a null projectId is passed on as null.
                DictionaryUtil.Add(QueryParameters, "projectId", value);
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
					        /// Returns the typed QueryThingModelListResponse built by its
					        /// unmarshaller from the context.
					        /// </summary>
					        public override QueryThingModelListResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryThingModelListResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
