/*
 * Holds the reply to the gateway sub-device list call: status fields plus a nested page object
 * that carries paging counters and the Device_Data entries of one page. All members are plain
 * get/set properties, with no computation between them.
 */
using System;
using System.Collections.Generic;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class GetGatewayToSubDeviceListResponse : YcsResponse {
        
        private	string _requestId;
        private	string _code;
        private	string _message;
        private	GetGatewayToSubDeviceList_Data _data;
        					//返回请求Id
        public string requestId{
            get { return _requestId;}
            set { _requestId = value;} 
        }
        					//状态码200为正确；产生通信异常时为801
        public string code{
            // code is a string; compare it with "200" as text.
            get { return _code;}
            set { _code = value;} 
        }
        					//响应信息
        public string message{
            get { return _message;}
            set { _message = value;} 
        }
        					//返回结果
        public GetGatewayToSubDeviceList_Data data{
            get { return _data;}
            set { _data = value;} 
        }
        /// <summary>
        /// Each counter is an Int32? and stays null until set, so check HasValue before using it in
        /// arithmetic.
        /// </summary>
        public class GetGatewayToSubDeviceList_Data {
        	private	Int32? _currentPage;
        	private	Int32? _pageCount;
        	private	Int32? _pageSize;
        	private	Int32? _total;
        	private	List<Device_Data> _list;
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
        		//设备列表
        	public List<Device_Data> list{
        		// list is not created by this class; it stays null until assigned, so loop over it
        		// only after a null check.
        		get { return _list;}
        		set { _list = value;} 
        		}
        }
    }
}
