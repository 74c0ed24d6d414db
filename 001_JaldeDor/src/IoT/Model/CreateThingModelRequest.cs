/*
 * Builds the POST call that creates a thing model in a project. Every setter stores its string and
 * writes it unchanged into BodyParameters. GetResponse passes the reply to
 * CreateThingModelResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class CreateThingModelRequest : RpcYcsRequest<CreateThingModelResponse>
    {
        #region Parameters

        private String _projectId;
        /// <summary>
        /// The model definition is sent as the exact string given, unlike the id array of
        /// BatchGetDevicePropertyRequest, which gets a leading "@". The text is not parsed, so this
        /// class does not check that it is well-formed.
        /// </summary>
        private String _thingModelJson;
        private String _thingModelName;
        private String _thingModelVersion;
        private String _thingModelId;
        private String _thingModelDesc;

        #endregion

        public CreateThingModelRequest() : base("V1.0", "thingModel/CreateThingModel")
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
                DictionaryUtil.Add<String>(BodyParameters, "projectId", value);
            }
        }
        public String thingModelJson
        {
            get
            {
                return _thingModelJson;
            }
            set
            {
                _thingModelJson = value;
                // Build the text fully before assigning it. Only the string held at the moment of
                // the set is written, so later changes to whatever produced it do not reach the
                // body.
                DictionaryUtil.Add<String>(BodyParameters, "thingModelJson", value);
            }
        }
        public String thingModelName
        {
            get
            {
                return _thingModelName;
            }
            set
            {
                _thingModelName = value;
                DictionaryUtil.Add<String>(BodyParameters, "thingModelName", value);
            }
        }
        public String thingModelVersion
        {
            get
            {
                return _thingModelVersion;
            }
            set
            {
                _thingModelVersion = value;
                DictionaryUtil.Add<String>(BodyParameters, "thingModelVersion", value);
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
                // BatchGetDevicePropertyRequest is not involved here: thingModelId is the id that
                // CreateProductRequest and DeleteThingModelRequest also send under this name. This
                // class neither generates nor checks it.
                DictionaryUtil.Add<String>(BodyParameters, "thingModelId", value);
            }
        }
        public String thingModelDesc
        {
            get
            {
                return _thingModelDesc;
            }
            set
            {
                _thingModelDesc = value;
                DictionaryUtil.Add<String>(BodyParameters, "thingModelDesc", value);
            }
        }
        public override CreateThingModelResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return CreateThingModelResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
