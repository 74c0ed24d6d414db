/*
 * Describes a paged GET call to "property/QueryDeviceLogsList" at version "V1.0" that filters a
 * device's log records by time range, information type and communication direction. Each setter
 * stores its value in a private field and adds it to QueryParameters, turning Int64? and Int32?
 * values into text, and properties never assigned are not sent. GetResponse passes the reply
 * context to QueryDeviceLogsListResponseUnmarshaller. DeviceLogs_Data, declared after the request,
 * is the record type the response's page list holds.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;
namespace JaldeDor.IoT.Model
{
    public class QueryDeviceLogsListRequest : RpcYcsRequest<QueryDeviceLogsListResponse> {

        private	string _projectId;

        private	string _productId;

        private	string _deviceId;

        private	string _iotId;

        private	Int64? _startTime;

        private	Int64? _endTime;

        private	Int32? _currentPage;

        private	Int32? _pageSize;

        private	Int32? _asc;

        private	Int32? _infoType;

        private	Int32? _commType;
        /// <summary>
        /// Method is set to GET, matching the setters, which all write into QueryParameters.
        /// </summary>
        public	QueryDeviceLogsListRequest()
            : base("V1.0", "property/QueryDeviceLogsList") {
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
                // deviceId and iotId are separate parameters; setting one does not clear or fill
                // the other.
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
        	//查询起始时间
        public Int64? startTime{
            get { return _startTime;}
            set { _startTime = value;
                // startTime is sent as plain digits, so 12345 becomes "12345"; ToString on a null
                // Int64? yields an empty string, so assigning null still adds the key.
                DictionaryUtil.Add(QueryParameters,"startTime", value.ToString());
            } 
        }
        	//查询结束时间
        public Int64? endTime{
            get { return _endTime;}
            set { _endTime = value;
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
                DictionaryUtil.Add(QueryParameters,"asc", value.ToString());
            } 
        }
        	//信息类型：0-事件，1-属性， 2-状态编辑， 3-透传/自定义数据信息
        public Int32? infoType{
            get { return _infoType;}
            set { _infoType = value;
                // infoType and commType are sent as the integer's text, so an infoType of 1
                // becomes "1"; no range check is made, so values outside the listed codes are sent
                // unchanged.
                DictionaryUtil.Add(QueryParameters,"infoType", value.ToString());
            } 
        }
        	//通信类型：1=up（设备发）2=down（平台发）3=none（仅本地）其他数值保留中
        public Int32? commType{
            get { return _commType;}
            set { _commType = value;
                DictionaryUtil.Add(QueryParameters,"commType", value.ToString());
            } 
        }
        public override QueryDeviceLogsListResponse GetResponse(UnmarshallerContext unmarshallerContext) {
            return QueryDeviceLogsListResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
    /// <summary>
    /// Plain record with public fields and no logic; time is an Int64?, and messageId and topic are
    /// strings, all null until assigned.
    /// </summary>
    public class DeviceLogs_Data
    {
        	//设备唯一编号（用于POST协议中）
        	public String iotId;
        	//信息类型
        	public Int32? infoType;
        	//通信类型
        	public Int32? commType;
        	//记录时间
        	public Int64? time;
        	//日志信息内容
        	public String content;
        	//日志消息编号
        	public String messageId;
        	//日志话题
        	public String topic;
    }
}
