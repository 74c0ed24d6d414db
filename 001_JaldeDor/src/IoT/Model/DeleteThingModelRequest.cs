/*
 * Builds the DELETE call that removes a thing model from a project. Both setters write into
 * QueryParameters. GetResponse passes the reply to DeleteThingModelResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class DeleteThingModelRequest : RpcYcsRequest<DeleteThingModelResponse>
    {
        private String _projectId;
        /// <summary>
        /// This has the same name as the thingModelId that CreateThingModelRequest and
        /// CreateProductRequest send in the body. Here it goes in the query instead, and an unset
        /// value is not added.
        /// </summary>
        private String _thingModelId;

        public DeleteThingModelRequest() : base("V1.0", "thingModel/DeleteThingModel")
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
        public String thingModelId
        {
            get
            {
                return _thingModelId;
            }
            set
            {
                _thingModelId = value;
                DictionaryUtil.Add<String>(QueryParameters, "thingModelId", value);
            }
        }
        public override DeleteThingModelResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return DeleteThingModelResponseUnmarshaller.Unmarshall(unmarshallerContext);

        }
    }
}
