/*
 * Holds the reply to the platform info call: status fields plus a nested record describing the
 * platform and its MQTT broker, including start time, run time, host details, connection count and
 * several endpoint strings. Every member is a plain get/set property over a private field, so the
 * values stay exactly as assigned, with no unit conversion or parsing.
 */
using System;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class GetIotPlatformInfoResponse : YcsResponse {
        
        private	string _requestId;
        private	string _code;
        private	string _message;
        private	GetIotPlatformInfo_Data _data;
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
        					//返回结果
        public GetIotPlatformInfo_Data data{
            get { return _data;}
            set { _data = value;} 
        }
        /// <summary>
        /// Fields are declared in a different order from the properties; each property reads and
        /// writes only its own field, so the order has no effect.
        /// </summary>
        public class GetIotPlatformInfo_Data {
        	
        	private	string _name;
        	private	string _version;
        	/// <summary>
        	/// Milliseconds since 1970-01-01.
        	/// </summary>
        	private	Int64? _startTime;
        	/// <summary>
        	/// Milliseconds; mqttBrokeUptime is in seconds.
        	/// </summary>
        	private	Int64? _runtime;
        	private	string _hostInfo;
        	private	string _mqttTcp;
        	private	string _mqttTls;
        	private	string _mqttWs;
        	private	string _mqttWss;
        	private	string _mqttWeb;
        	private	string _mqttApp;
        	private	string _extendInfo;
        	private	string _mqttBrokeName;
        	private	string _mqttBrokeStatus;
        	private	string _mqttBrokeVer;
        	private	string _mqttBrokeUptime;
        	private	Int32? _mqttBrokeConnections;
        		//平台名称
        	public string name{
        		get { return _name;}
        		set { _name = value;} 
        		}
        		//平台版本号
        	public string version{
        		get { return _version;}
        		set { _version = value;} 
        		}
        		//平台启动时间（毫秒）-1970-1-1
        	public Int64? startTime{
        		// To turn startTime into a point in time, pass its value to
        		// DateTimeOffset.FromUnixTimeMilliseconds; for example 1000 gives one second past
        		// the Unix epoch. Check HasValue first, since the field is nullable.
        		get { return _startTime;}
        		set { _startTime = value;} 
        		}
        		//平台已运行时间（毫秒）
        	public Int64? runtime{
        		// runtime and mqttBrokeUptime differ in unit and type: a runtime of 90000 means 90
        		// seconds, while an uptime of "90" is text that has to be parsed before it can be
        		// compared with runtime / 1000.
        		get { return _runtime;}
        		set { _runtime = value;} 
        		}
        		//平台主机信息
        	public string hostInfo{
        		get { return _hostInfo;}
        		set { _hostInfo = value;} 
        		}
        		//平台MQTT Broker名称
        	public string mqttBrokeName{
        		get { return _mqttBrokeName;}
        		set { _mqttBrokeName = value;} 
        		}
        		//平台MQTT Broker启动状态
        	public string mqttBrokeStatus{
        		get { return _mqttBrokeStatus;}
        		set { _mqttBrokeStatus = value;} 
        		}
        		//平台MQTT Broker 版本号
        	public string mqttBrokeVer{
        		get { return _mqttBrokeVer;}
        		set { _mqttBrokeVer = value;} 
        		}
        		//平台MQTT Broker 运行时间（秒）
        	public string mqttBrokeUptime{
        		get { return _mqttBrokeUptime;}
        		set { _mqttBrokeUptime = value;} 
        		}
        		//平台MQTT Broker 当前连接数
        	public Int32? mqttBrokeConnections{
        		// mqttBrokeConnections is the only broker figure held as an Int32?; the broker
        		// name, status, version and uptime are strings.
        		get { return _mqttBrokeConnections;}
        		set { _mqttBrokeConnections = value;} 
        		}
        		//平台MQTT Broker 端口API
        	public string mqttTcp{
        		// The six MQTT endpoint properties are kept as unparsed strings; nothing here
        		// checks their format or splits host from port.
        		get { return _mqttTcp;}
        		set { _mqttTcp = value;} 
        		}
        		//平台MQTT Broker TLS端口API
        	public string mqttTls{
        		get { return _mqttTls;}
        		set { _mqttTls = value;} 
        		}
        		//平台MQTT Broker Websocket端口API
        	public string mqttWs{
        		get { return _mqttWs;}
        		set { _mqttWs = value;} 
        		}
        		//平台MQTT Broker  Websocket TLS端口IP地址
        	public string mqttWss{
        		get { return _mqttWss;}
        		set { _mqttWss = value;} 
        		}
        		//平台MQTT Broker Web端口API
        	public string mqttWeb{
        		get { return _mqttWeb;}
        		set { _mqttWeb = value;} 
        		}
        		//平台MQTT Broker APP端口API
        	public string mqttApp{
        		get { return _mqttApp;}
        		set { _mqttApp = value;} 
        		}
        		//平台扩展信息
        	public string extendInfo{
        		// extendInfo is stored as one string, with no structure imposed by this class.
        		get { return _extendInfo;}
        		set { _extendInfo = value;} 
        		}
        }
    }
}
