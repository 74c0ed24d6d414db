/*
 * Builds a PATCH request that updates a thing model's JSON definition, name, version and
 * description within a project. Each setter stores its field and adds the value to BodyParameters.
 * thingModelId is also added to QueryParameters. GetResponse passes the reply context to
 * UpdateThingModelResponseUnmarshaller.
 */
using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class UpdateThingModelRequest : RpcYcsRequest <UpdateThingModelResponse>
	{
		public UpdateThingModelRequest () : base("V1.0", "thingModel/UpdateThingModel")
		{
            Method = MethodType.PATCH;
		}
		private String _projectId;
		private String _thingModelJson;
		private String _thingModelName;
		private String _thingModelVersion;
		private String _thingModelId;
		private String _thingModelDesc;
 
		public String projectId {
			get {
				return _projectId;
			}
			set	{
				_projectId	= value;
				DictionaryUtil.Add (BodyParameters, "projectId", value);
			}
		}

		public String thingModelJson {
			get {
				return _thingModelJson;
			}
			set	{
				_thingModelJson	= value;
				// The definition travels as a string here, so a ThingModel object such as
				// ThingModel_Data.thingModelJson has to be turned into text before it is assigned.
				DictionaryUtil.Add (BodyParameters, "thingModelJson", value);
			}
		}

		public String thingModelName {
			get {
				return _thingModelName;
			}
			set	{
				_thingModelName	= value;
				DictionaryUtil.Add (BodyParameters, "thingModelName", value);
			}
		}

		public String thingModelVersion {
			get {
				return _thingModelVersion;
			}
			set	{
				_thingModelVersion	= value;
				DictionaryUtil.Add (BodyParameters, "thingModelVersion", value);
			}
		}

		public String thingModelId {
			get {
				return _thingModelId;
			}
			set	{
				_thingModelId	= value;
				// thingModelId is the only field written to both QueryParameters and
				// BodyParameters. projectId, unlike in the project and product updates, goes to
				// the body only.
				DictionaryUtil.Add (QueryParameters, "thingModelId", value);
				DictionaryUtil.Add (BodyParameters, "thingModelId", value);
			}
		}

		public String thingModelDesc {
			get {
				return _thingModelDesc;
			}
			set	{
				_thingModelDesc	= value;
				DictionaryUtil.Add (BodyParameters, "thingModelDesc", value);
			}
		}

        public override UpdateThingModelResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return UpdateThingModelResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
