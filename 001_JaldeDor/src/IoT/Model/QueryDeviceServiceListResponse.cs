/*
 * Models the reply to a device service list query. It holds a request id, a code and a message,
 * and a data block with paging counters and the DeviceService_Data entries for that page. Each
 * property just stores the value that the unmarshaller assigns.
 */
using System;
using System.Collections.Generic;



using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class QueryDeviceServiceListResponse : YcsResponse
	{
		private String _requestId;
		private String _code;
		private String _message;
		private QueryDeviceServiceList_Data _data;
		public String requestId {
			get {
				return _requestId;
			}
			set	{
				_requestId = value;
			}
		}
		public String code {
			get {
				return _code;
			}
			set	{
				_code = value;
			}
		}
		public String message {
			get {
				return _message;
			}
			set	{
				_message = value;
			}
		}
		public QueryDeviceServiceList_Data data {
			get {
				return _data;
			}
			set	{
				_data = value;
			}
		}

		/// <summary>
		/// Page block. Its int? counters stay null when they are never assigned, instead of
		/// becoming 0.
		/// </summary>
		public class QueryDeviceServiceList_Data
		{
			private int? _currentPage;
			private int? _pageCount;
			private int? _pageSize;
			private int? _total;
			/// <summary>
			/// This stays null until it is assigned, so callers should check for null before
			/// iterating it.
			/// </summary>
			private List<DeviceService_Data> _list;

			public int? currentPage {
				get {
					return _currentPage;
				}
				set	{
					_currentPage = value;
				}
			}

			public int? pageCount {
				get {
					return _pageCount;
				}
				set	{
					_pageCount = value;
				}
			}

			public int? pageSize {
				get {
					return _pageSize;
				}
				set	{
					_pageSize = value;
				}
			}

			public int? total {
				get {
					return _total;
				}
				set	{
					_total = value;
				}
			}

			public  List<DeviceService_Data> list {
				get {
					return _list;
				}
				set	{
					_list = value;
				}
			}

			
		}

    }
}
