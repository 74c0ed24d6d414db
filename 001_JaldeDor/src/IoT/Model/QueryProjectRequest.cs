/*
 * Builds a GET request for a single project, identified by projectId, which goes into
 * QueryParameters. GetResponse passes the reply to QueryProjectResponseUnmarshaller.
 */
using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class QueryProjectRequest : RpcYcsRequest <QueryProjectResponse>
	{
		public QueryProjectRequest () : base("V1.0", "project/QueryProject")
		{
            Method = MethodType.GET;
		}
		/// <summary>
		/// This is the only parameter. Its getter returns this field, not the QueryParameters
		/// entry.
		/// </summary>
		private String _projectId;
 
		public String projectId {
			get {
				return _projectId;
			}
			set	{
				_projectId	= value;
				DictionaryUtil.Add (QueryParameters, "projectId", value);
			}
		}

        public override QueryProjectResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryProjectResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
