/*
 * Builds a PATCH request that updates a project's name, description and icon. Each setter adds its
 * value to BodyParameters. projectId is also added to QueryParameters, so it travels in both
 * places. GetResponse passes the reply to UpdateProjectResponseUnmarshaller.
 */
using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class UpdateProjectRequest : RpcYcsRequest <UpdateProjectResponse>
	{
		public UpdateProjectRequest () : base("V1.0", "project/UpdateProject")
		{
            Method = MethodType.PATCH;
		}
		private String _projectId;
		private String _projectName;
		private String _projectDesc;
		private String _projectIcon;
 
		public String projectId {
			get {
				return _projectId;
			}
			set	{
				_projectId	= value;
				// projectId is the only field added to both QueryParameters and BodyParameters;
				// name, description and icon go to the body only.
				DictionaryUtil.Add (QueryParameters, "projectId", value);
				DictionaryUtil.Add (BodyParameters, "projectId", value);
			}
		}
		public String projectName {
			get {
				return _projectName;
			}
			set	{
				_projectName	= value;
				DictionaryUtil.Add (BodyParameters, "projectName", value);
			}
		}
		public String projectDesc {
			get {
				return _projectDesc;
			}
			set	{
				_projectDesc	= value;
				DictionaryUtil.Add (BodyParameters, "projectDesc", value);
			}
		}
		public String projectIcon {
			get {
				return _projectIcon;
			}
			set	{
				_projectIcon	= value;
				DictionaryUtil.Add (BodyParameters, "projectIcon", value);
			}
		}

        public override UpdateProjectResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return UpdateProjectResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
