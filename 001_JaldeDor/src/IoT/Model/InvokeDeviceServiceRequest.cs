/*
 * Describes a POST call to "property/InvokeDeviceService" at version "V1.0" that sends device
 * identifiers, a service type and an input payload. Each setter keeps its value in a private field
 * and adds it to BodyParameters, so only assigned properties are sent, in the request body rather
 * than the query string. GetResponse passes the reply context to
 * InvokeDeviceServiceResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;
namespace JaldeDor.IoT.Model
{
    public class InvokeDeviceServiceRequest : RpcYcsRequest<InvokeDeviceServiceResponse> {

        private	string _projectId;

        private	string _productId;

        private	string _deviceId;

        private	string _iotId;

        private	Int32? _serviceType;

        private	string _inParameter;
        public	InvokeDeviceServiceRequest()
            : base("V1.0", "property/InvokeDeviceService") {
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
        	//设备编号
        public string deviceId{
        	get { return _deviceId;}
        	set { _deviceId = value;
                DictionaryUtil.Add(BodyParameters,"deviceId", value);
            } 
        }
        	//设备唯一编号
        public string iotId{
            get { return _iotId;}
            set { _iotId = value;
                DictionaryUtil.Add(BodyParameters,"iotId", value);
            } 
        }
        	//透传类型
        public Int32? serviceType{
            get { return _serviceType;}
            set { _serviceType = value;
                // serviceType is passed to DictionaryUtil.Add as the Int32? itself, not converted
                // with ToString as the query-based requests do.
                DictionaryUtil.Add(BodyParameters,"serviceType", value);
            } 
        }
        	//请求参数
        public string inParameter{
            get { return _inParameter;}
            set { _inParameter = value;
                // The field keeps the value as given, but the body entry gets "@" in front; with
                // null the entry becomes just "@", since string concatenation treats null as
                // empty.
                DictionaryUtil.Add(BodyParameters,"inParameter", "@" + value);
            } 
        }
        public override InvokeDeviceServiceResponse GetResponse(UnmarshallerContext unmarshallerContext) {
            return InvokeDeviceServiceResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
