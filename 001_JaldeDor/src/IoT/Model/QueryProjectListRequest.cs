/*
 * Builds a GET request for the V1.0 project/QueryProjectList action, taking only the pageSize and
 * currentPage values. Both setters keep the number in a backing field and pass its text form to
 * DictionaryUtil.Add on QueryParameters.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Transform;
using JaldeDor.IoT.Core.Utils;

namespace JaldeDor.IoT.Model
{
    public class QueryProjectListRequest : RpcYcsRequest<QueryProjectListResponse>
    {
        
        public QueryProjectListRequest()
            : base("V1.0","project/QueryProjectList")
        {
			Method = MethodType.GET;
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
                // Setting currentPage to 2 passes "2"; clearing it to null passes an empty string,
                // since Nullable ToString returns that when there is no value.
                DictionaryUtil.Add(QueryParameters, "currentPage", value.ToString());
            }
        }

					        public override QueryProjectListResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryProjectListResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
