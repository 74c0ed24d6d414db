/*
 * Builds a paged GET query over a device's service call records. It takes the same device,
 * identifier, time window and paging filters as the property list query, plus a serviceType
 * filter. Each setter writes its field and QueryParameters together. The getters read only the
 * fields, so a direct edit to QueryParameters does not show up in them. GetResponse turns the
 * reply into a QueryDeviceServiceListResponse through its unmarshaller.
 */
using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class QueryDeviceServiceListRequest : RpcYcsRequest <QueryDeviceServiceListResponse>
	{
		public QueryDeviceServiceListRequest () : base("V1.0", "property/QueryDeviceServiceList")
		{
            Method = MethodType.GET;
		}
		private String _projectId;
		private String _productId;
		private String _deviceId;
		private String _iotId;
		private String _identifier;
		private long?_startTime;
		private long?_endTime;
		private int?_currentPage;
		private int?_pageSize;
		private int?_asc;
		/// <summary>
		/// serviceType is nullable like the other numeric filters. It matches the int? serviceType
		/// field that DeviceService_Data entries carry.
		/// </summary>
		private int?_serviceType;
 
		public String projectId {
			get {
				return _projectId;
			}
			set	{
				_projectId	= value;
				DictionaryUtil.Add (QueryParameters, "projectId", value);
			}
		}
		public String productId {
			get {
				return _productId;
			}
			set	{
				_productId	= value;
				DictionaryUtil.Add (QueryParameters, "productId", value);
			}
		}
		public String deviceId {
			get {
				return _deviceId;
			}
			set	{
				_deviceId	= value;
				DictionaryUtil.Add (QueryParameters, "deviceId", value);
			}
		}
		public String iotId {
			get {
				return _iotId;
			}
			set	{
				_iotId	= value;
				DictionaryUtil.Add (QueryParameters, "iotId", value);
			}
		}
		public String identifier {
			get {
				return _identifier;
			}
			set	{
				_identifier	= value;
				DictionaryUtil.Add (QueryParameters, "identifier", value);
			}
		}
		public long? startTime {
			get {
				return _startTime;
			}
			set	{
				_startTime	= value;
				// Converted with ToString, so a long such as 1700 is sent as "1700". A null still
				// adds the key, with empty text.
				DictionaryUtil.Add (QueryParameters, "startTime", value.ToString());
			}
		}
		public long? endTime {
			get {
				return _endTime;
			}
			set	{
				_endTime	= value;
				DictionaryUtil.Add (QueryParameters, "endTime", value.ToString());
			}
		}
		public int? currentPage {
			get {
				return _currentPage;
			}
			set	{
				_currentPage	= value;
				// No range check happens here, so a currentPage of 0 or a negative pageSize is
				// forwarded unchanged as its text.
				DictionaryUtil.Add (QueryParameters, "currentPage", value.ToString());
			}
		}
		public int? pageSize {
			get {
				return _pageSize;
			}
			set	{
				_pageSize	= value;
				DictionaryUtil.Add (QueryParameters, "pageSize", value.ToString());
			}
		}
		public int? asc {
			get {
				return _asc;
			}
			set	{
				_asc	= value;
				DictionaryUtil.Add (QueryParameters, "asc", value.ToString());
			}
		}
		public int? serviceType {
			get {
				return _serviceType;
			}
			set	{
				_serviceType	= value;
				// Sent as the decimal text of the number, so 2 becomes "2".
				DictionaryUtil.Add (QueryParameters, "serviceType", value.ToString());
			}
		}

        public override QueryDeviceServiceListResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryDeviceServiceListResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
