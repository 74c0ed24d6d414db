/*
 * Holds the parsed reply of the gateway lookup: a request id, a status code and message, and a
 * Device_Data result, each behind a plain get/set property with no checks.
 */
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class GetGatewayBySubDeviceResponse : YcsResponse {
        
        private	string _requestId;
        private	string _code;
        private	string _message;
        private	Device_Data _data;
        					//返回请求Id
        public string requestId{
            get { return _requestId;}
            set { _requestId = value;} 
        }
        					//状态码200为正确；产生通信异常时为801
        public string code{
            // code is text, so success is checked as the string "200", not as a number.
            get { return _code;}
            set { _code = value;} 
        }
        					//响应信息
        public string message{
            get { return _message;}
            set { _message = value;} 
        }
        					//返回结果
        public Device_Data data{
            get { return _data;}
            set { _data = value;} 
        }
    }
}
