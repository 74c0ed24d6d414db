/*
 * Describes a paged GET call to "property/GetGwSubDeviceState" at version "V1.0". Four string
 * identifiers and two nullable paging integers are each kept in a private field and added to
 * QueryParameters when set, so a property never assigned is not sent. The integer setters convert
 * the value to text first. GetResponse passes the reply context to
 * GetGwSubDeviceStateResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;
namespace JaldeDor.IoT.Model
{
    public class GetGwSubDeviceStateRequest : RpcYcsRequest<GetGwSubDeviceStateResponse> {

        private	string _projectId;

        private	string _productId;

        private	string _deviceId;

        private	string _iotId;

        private	Int32? _pageSize;

        private	Int32? _currentPage;
        public	GetGwSubDeviceStateRequest()
            : base("V1.0", "property/GetGwSubDeviceState") {
            Method = MethodType.GET;
        }
        	//项目编号
        public string projectId{
            get { return _projectId;}
            set { _projectId = value;
                // String setters add the value as given; assigning null passes null straight on to
                // DictionaryUtil.Add.
                DictionaryUtil.Add(QueryParameters,"projectId", value);
            } 
        }
        	//产品编号
        public string productId{
            get { return _productId;}
            set { _productId = value;
                DictionaryUtil.Add(QueryParameters,"productId", value);
            } 
        }
        	//设备编号
        public string deviceId{
        	get { return _deviceId;}
        	set { _deviceId = value;
                DictionaryUtil.Add(QueryParameters,"deviceId", value);
            } 
        }
        	//设备编号
        public string iotId{
            get { return _iotId;}
            set { _iotId = value;
                DictionaryUtil.Add(QueryParameters,"iotId", value);
            } 
        }
        	//每次请求的条目数
        public Int32? pageSize{
            get { return _pageSize;}
            set { _pageSize = value;
                // pageSize is added as text, so 50 becomes "50"; ToString on a null Int32? gives
                // an empty string, so the key is still added.
                DictionaryUtil.Add(QueryParameters,"pageSize", value.ToString());
            } 
        }
        	//查询页码
        public Int32? currentPage{
            get { return _currentPage;}
            set { _currentPage = value;
                // currentPage has no default here; if it is never assigned, no page number is
                // sent.
                DictionaryUtil.Add(QueryParameters,"currentPage", value.ToString());
            } 
        }
        public override GetGwSubDeviceStateResponse GetResponse(UnmarshallerContext unmarshallerContext) {
            return GetGwSubDeviceStateResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
