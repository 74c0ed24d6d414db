/*
 * Holds the reply to the sub-device state query: status fields plus a nested page object that adds
 * four per-state device counts to the usual paging counters and a list of DeviceStatus_Data
 * entries. The class only stores values; it does not sum the counts or check them against total.
 */
using System;
using System.Collections.Generic;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class GetGwSubDeviceStateResponse : YcsResponse {
        
        private	string _requestId;
        private	string _code;
        private	string _message;
        private	GetGwSubDeviceState_Data _data;
        					//返回请求Id
        public string requestId{
            get { return _requestId;}
            set { _requestId = value;} 
        }
        					//状态码200为正确；产生通信异常时为801
        public string code{
            // code is text; compare it with "200" as a string.
            get { return _code;}
            set { _code = value;} 
        }
        					//响应信息
        public string message{
            get { return _message;}
            set { _message = value;} 
        }
        					//返回结果
        public GetGwSubDeviceState_Data data{
            get { return _data;}
            set { _data = value;} 
        }
        /// <summary>
        /// The four state counts are separate nullable fields, so any of them can be null while the
        /// others are set; treat null as unknown rather than as zero.
        /// </summary>
        public class GetGwSubDeviceState_Data {
        	private	Int32? _disableCount;
        	private	Int32? _offLineCount;
        	private	Int32? _notActiveCount;
        	private	Int32? _onLineCount;
        	private	Int32? _currentPage;
        	private	Int32? _pageCount;
        	private	Int32? _pageSize;
        	private	Int32? _total;
        	private	List<DeviceStatus_Data> _list;
        		//禁用数量
        	public Int32? disableCount{
        		get { return _disableCount;}
        		set { _disableCount = value;} 
        		}
        		//离线数量
        	public Int32? offLineCount{
        		get { return _offLineCount;}
        		set { _offLineCount = value;} 
        		}
        		//未激活数量
        	public Int32? notActiveCount{
        		get { return _notActiveCount;}
        		set { _notActiveCount = value;} 
        		}
        		//在线数量
        	public Int32? onLineCount{
        		get { return _onLineCount;}
        		set { _onLineCount = value;} 
        		}
        		//当前页
        	public Int32? currentPage{
        		// currentPage, pageCount, pageSize and total are kept as assigned; none of them is
        		// derived from list.Count.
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
        		//iotID（移动端推送中使用）
        		//设备id
        		//设备名称
        		//设备状态
        		//更新时间
        	public List<DeviceStatus_Data> list{
        		// list holds the DeviceStatus_Data entries of this page and stays null until
        		// assigned.
        		get { return _list;}
        		set { _list = value;} 
        		}
        }
    }
}
