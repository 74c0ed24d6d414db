/*
 * Builds a GET request for a thing model, taking projectId and thingModelId. Both are added to
 * QueryParameters when they are set and kept in fields for the getters. GetResponse passes the
 * reply context to QueryThingModelResponseUnmarshaller.
 */
using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class QueryThingModelRequest : RpcYcsRequest <QueryThingModelResponse>
	{
		public QueryThingModelRequest () : base("V1.0", "thingModel/QueryThingModel")
		{
            Method = MethodType.GET;
		}
		private String _thingModelId;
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
		public String thingModelId {
			get {
				return _thingModelId;
			}
			set	{
				_thingModelId	= value;
				// Each id is written to the query on its own, so assigning one does not require or
				// change the other.
				DictionaryUtil.Add (QueryParameters, "thingModelId", value);
			}
		}

        public override QueryThingModelResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryThingModelResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
