/*
 * Holds the reply to the device log query: status fields plus a nested page object with paging
 * counters and a list of DeviceLogs_Data records. Every member is a plain get/set property over a
 * private field.
 */
using System;
using System.Collections.Generic;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class QueryDeviceLogsListResponse : YcsResponse {
        
        private	string _requestId;
        private	string _code;
        private	string _message;
        private	QueryDeviceLogsList_Data _data;
        					//返回请求Id
        public string requestId{
            get { return _requestId;}
            set { _requestId = value;} 
        }
        					//状态码200为正确；产生通信异常时为801
        public string code{
            // code is a string; test success as "200", not as a number.
            get { return _code;}
            set { _code = value;} 
        }
        					//响应信息
        public string message{
            get { return _message;}
            set { _message = value;} 
        }
        					//返回结果
        public QueryDeviceLogsList_Data data{
            get { return _data;}
            set { _data = value;} 
        }
        /// <summary>
        /// Counters are Int32? and may be null; check HasValue before arithmetic such as deciding
        /// from currentPage and pageCount whether another page exists.
        /// </summary>
        public class QueryDeviceLogsList_Data {
        	private	Int32? _currentPage;
        	private	Int32? _pageCount;
        	private	Int32? _pageSize;
        	private	Int32? _total;
        	private	List<DeviceLogs_Data> _list;
        		//当前页
        	public Int32? currentPage{
        		get { return _currentPage;}
        		set { _currentPage = value;} 
        		}
        		//总页数
        	public Int32? pageCount{
        		get { return _pageCount;}
        		set { _pageCount = value;} 
        		}
        		//每页记录数
        	public Int32? pageSize{
        		get { return _pageSize;}
        		set { _pageSize = value;} 
        		}
        		//总记录数
        	public Int32? total{
        		get { return _total;}
        		set { _total = value;} 
        		}
        		//列表
        		//设备唯一编号（用于POST协议中）
        		//信息类型（事件-0，属性-1，状态编辑-2，透传/自定义数据-3）
        		//通信方向（上行-1，下行-2，本地-3）
        		//日志记录时间（UTC时间）
        		//日志内容
        		//事件信息编号
        		//话题
        	public List<DeviceLogs_Data> list{
        		// list stays null until assigned; guard against null before iterating over it.
        		get { return _list;}
        		set { _list = value;} 
        		}
        }
    }
}
