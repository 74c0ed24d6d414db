/*
 * Describes a POST call to the "PubBroadcast" action at version "V1.0" carrying a project id,
 * product id and message content in BodyParameters, each added when its property is set.
 * GetResponse passes the reply context to PubBroadcastResponseUnmarshaller.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;
namespace JaldeDor.IoT.Model
{
    public class PubBroadcastRequest : RpcYcsRequest<PubBroadcastResponse> {

        private	string _projectId;

        private	string _productId;

        private	string _messageContent;
        public	PubBroadcastRequest()
            : base("V1.0", "PubBroadcast") {
            Method = MethodType.POST;
        }
        	//项目编号
        public string projectId{
            get { return _projectId;}
            set { _projectId = value;
                DictionaryUtil.Add(BodyParameters,"projectId", value);
            } 
        }
        	//产品编号
        public string productId{
            get { return _productId;}
            set { _productId = value;
                DictionaryUtil.Add(BodyParameters,"productId", value);
            } 
        }
        	//消息内容
        public string messageContent{
            get { return _messageContent;}
            set { _messageContent = value;
                // The body entry is "@" followed by the content, while the field keeps the content
                // without the prefix, so the getter never shows the "@"; a null content is sent as
                // "@" alone.
                DictionaryUtil.Add(BodyParameters,"messageContent", "@" + value);
            } 
        }
        public override PubBroadcastResponse GetResponse(UnmarshallerContext unmarshallerContext) {
            return PubBroadcastResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
