/*
 * Holds the reply to a broadcast: status fields plus a nested result with two device counts.
 */
using System;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class PubBroadcastResponse : YcsResponse {
        
        private	string _requestId;
        private	string _code;
        private	string _message;
        private	PubBroadcast_Data _data;
        					//返回请求Id
        public string requestId{
            get { return _requestId;}
            set { _requestId = value;} 
        }
        					//状态码200为正确；产生通信异常时为801
        public string code{
            get { return _code;}
            set { _code = value;} 
        }
        					//响应信息
        public string message{
            get { return _message;}
            set { _message = value;} 
        }
        					//响应结果
        public PubBroadcast_Data data{
            get { return _data;}
            set { _data = value;} 
        }
        /// <summary>
        /// onlineCount and deviceCount are public nullable fields rather than properties, with no
        /// backing logic; they are read and written directly and stay null until assigned.
        /// </summary>
        public class PubBroadcast_Data {
        	public Int32? onlineCount;
        	public Int32? deviceCount;
        }
    }
}
