using System;


using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// Reads one device's recorded values for a single property identifier over a time range, one
    /// page per call.
    /// </summary>
    public class QueryDevicePropertyListRequest : RpcYcsRequest <QueryDevicePropertyListResponse>
	{
		/// <summary>
		/// The version and action path select the service endpoint. GET means every parameter
		/// travels in the query string.
		/// </summary>
		public QueryDevicePropertyListRequest () : base("V1.0", "property/QueryDevicePropertyList")
		{
            Method = MethodType.GET;
		}
		private String _projectId;
		private String _productId;
		private String _deviceId;
		private String _iotId;
		private String _identifier;
		/// <summary>
		/// The numeric filters stay null until set, so a parameter that is never assigned is never
		/// added to the query.
		/// </summary>
		private long?_startTime;
		private long?_endTime;
		private int?_currentPage;
		private int?_pageSize;
		private int?_asc;
 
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
				// On a nullable, ToString of null gives an empty string, so assigning null still
				// sends startTime with no value.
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
				// Each call fetches one page. Callers step currentPage forward, using pageCount or
				// total from the response to know when to stop.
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

        /// <summary>
        /// Parsing the reply is handed to the matching unmarshaller, which fills in the response
        /// type below.
        /// </summary>
        public override QueryDevicePropertyListResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return QueryDevicePropertyListResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
