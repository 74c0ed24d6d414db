/*
 * Builds the DELETE call that removes a project by projectId, which is sent in QueryParameters
 * rather than a body. GetResponse passes the reply to DeleteProjectResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class DeleteProjectRequest : RpcYcsRequest<DeleteProjectResponse>
    {
        /// <summary>
        /// This is the only parameter; if it is never set, this class adds no query values at all.
        /// </summary>
        private String _projectId;

        public DeleteProjectRequest() : base("V1.0", "project/DeleteProject")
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
        public override DeleteProjectResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return DeleteProjectResponseUnmarshaller.Unmarshall(unmarshallerContext);

        }
    }
}
