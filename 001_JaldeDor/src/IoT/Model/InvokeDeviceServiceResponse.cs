/*
 * Holds the reply to a device service invocation: status fields plus a nested result with a
 * message id and the returned output. All members are plain get/set properties with no checks.
 */
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class InvokeDeviceServiceResponse : YcsResponse {
        
        private	string _requestId;
        private	string _code;
        private	string _message;
        private	InvokeDeviceService_Data _data;
        					//返回请求Id
        public string requestId{
            get { return _requestId;}
            set { _requestId = value;} 
        }
        					//状态码200为正确；产生通信异常时为801
        public string code{
            // code is a string, so compare it with "200" as text.
            get { return _code;}
            set { _code = value;} 
        }
        					//响应信息
        public string message{
            get { return _message;}
            set { _message = value;} 
        }
        					//返回结果
        public InvokeDeviceService_Data data{
            get { return _data;}
            set { _data = value;} 
        }
        /// <summary>
        /// outParameter is kept as raw text; any structure inside it has to be parsed by the
        /// caller.
        /// </summary>
        public class InvokeDeviceService_Data {
        	private	string _messageId;
        	private	string _outParameter;
        		//消息编号
        	public string messageId{
        		get { return _messageId;}
        		set { _messageId = value;} 
        		}
        		//返回参数
        	public string outParameter{
        		get { return _outParameter;}
        		set { _outParameter = value;} 
        		}
        }
    }
}
