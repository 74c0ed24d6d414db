/*
 * Builds the POST call that creates a project. Each setter keeps its value in the field and writes
 * it unchanged into BodyParameters, so the body holds only the properties that were assigned.
 * GetResponse passes the reply to CreateProjectResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class CreateProjectRequest : RpcYcsRequest<CreateProjectResponse>
    {   
        #region Parameters

        private String _projectId;
        private String _projectName;
        private String _projectDesc;
        private String _projectIcon;

        #endregion

        /// <summary>
        /// POST goes with BodyParameters here. DeleteProjectRequest sends the same projectId
        /// through QueryParameters with DELETE.
        /// </summary>
        public CreateProjectRequest() : base("V1.0", "project/CreateProject")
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
                // projectId is the key that the other requests in this group carry to name the
                // project. The exceptions are SyncAllDeviceStatusRequest and
                // BatchGetDevicePropertyRequest, which take none.
                DictionaryUtil.Add<String>(BodyParameters, "projectId", value);
            }
        }
        public String projectName
        {
            get
            {
                return _projectName;
            }
            set
            {
                _projectName = value;
                DictionaryUtil.Add<String>(BodyParameters, "projectName", value);
            }
        }
        public String projectDesc
        {
            get
            {
                return _projectDesc;
            }
            set
            {
                _projectDesc = value;
                DictionaryUtil.Add<String>(BodyParameters, "projectDesc", value);
            }
        }
        public String projectIcon
        {
            get
            {
                return _projectIcon;
            }
            set
            {
                _projectIcon = value;
                DictionaryUtil.Add<String>(BodyParameters, "projectIcon", value);
            }
        }
        public override CreateProjectResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return CreateProjectResponseUnmarshaller.Unmarshall(unmarshallerContext);

        }
    }
}
