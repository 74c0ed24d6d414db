/*
 * Describes a paged GET call to "property/QueryDeviceEventList" at version "V1.0" that filters a
 * device's event records by identifier, time range and event type. Each setter stores its value in
 * a private field and adds it to QueryParameters, with Int64? and Int32? values turned into text
 * first, and unassigned properties are not sent. GetResponse passes the reply context to
 * QueryDeviceEventListResponseUnmarshaller. DeviceEvent_Data, declared after the request, is the
 * record type the response's page list holds.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;
namespace JaldeDor.IoT.Model
{
    public class QueryDeviceEventListRequest : RpcYcsRequest<QueryDeviceEventListResponse> {

        private	string _projectId;

        private	string _productId;

        private	string _deviceId;

        private	string _iotId;

        private	string _identifier;

        private	Int64? _startTime;

        private	Int64? _endTime;

        private	Int32? _currentPage;

        private	Int32? _pageSize;

        private	Int32? _asc;

        private	Int32? _eventType;
        public	QueryDeviceEventListRequest()
            : base("V1.0", "property/QueryDeviceEventList") {
            Method = MethodType.GET;
        }
        	//项目编号
        public string projectId{
            get { return _projectId;}
            set { _projectId = value;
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
        	//设备事件标识符
        public string identifier{
            get { return _identifier;}
            set { _identifier = value;
                // identifier is added as given; a null identifier is passed on to
                // DictionaryUtil.Add as null.
                DictionaryUtil.Add(QueryParameters,"identifier", value);
            } 
        }
        	//查询起始时间
        public Int64? startTime{
            get { return _startTime;}
            set { _startTime = value;
                // startTime is sent as plain digits with no unit conversion, so 12345 becomes
                // "12345", and a null value becomes an empty string.
                DictionaryUtil.Add(QueryParameters,"startTime", value.ToString());
            } 
        }
        	//查询结束时间
        public Int64? endTime{
            get { return _endTime;}
            set { _endTime = value;
                // Nothing here checks that endTime is not before startTime; both are passed
                // through as set.
                DictionaryUtil.Add(QueryParameters,"endTime", value.ToString());
            } 
        }
        	//查询页码
        public Int32? currentPage{
            get { return _currentPage;}
            set { _currentPage = value;
                DictionaryUtil.Add(QueryParameters,"currentPage", value.ToString());
            } 
        }
        	//每次请求的条目数
        public Int32? pageSize{
            get { return _pageSize;}
            set { _pageSize = value;
                DictionaryUtil.Add(QueryParameters,"pageSize", value.ToString());
            } 
        }
        	//按消息时间排序
        public Int32? asc{
            get { return _asc;}
            set { _asc = value;
                // asc is sent as the integer's text; this class gives no meaning to particular
                // values.
                DictionaryUtil.Add(QueryParameters,"asc", value.ToString());
            } 
        }
        	//信息类型：0-事件，3-未定义事件
        public Int32? eventType{
            get { return _eventType;}
            set { _eventType = value;
                DictionaryUtil.Add(QueryParameters,"eventType", value.ToString());
            } 
        }
        public override QueryDeviceEventListResponse GetResponse(UnmarshallerContext unmarshallerContext) {
            return QueryDeviceEventListResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
    /// <summary>
    /// Plain record with public fields and no logic; every field is nullable or a reference, so any
    /// of them stays null until assigned.
    /// </summary>
    public class DeviceEvent_Data
    {
        	//事件上报时间
        	public Int64? time;
        	//事件类型
        	public Int32? eventType;
        	//事件标识符
        	public Int32? code;
        	//事件值
        	public String content;
    }
}
