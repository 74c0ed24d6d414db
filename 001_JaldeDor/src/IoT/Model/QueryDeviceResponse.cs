/*
 * Defines the device record and the response that carries one of them. Device_Data is a flat set
 * of nullable times, identifiers, a status number and text fields, each a private field behind a
 * pass-through property. It is also the element type of the device-list response, so a change to
 * it alters both responses. QueryDeviceResponse pairs the status strings with a single
 * Device_Data. No member parses, checks or converts any value.
 */
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// Every property is optional: the long? and int? fields use null for an absent value, so a
    /// missing time or status reads as null, not 0.
    /// </summary>
    public class Device_Data
    {
        private long? _updateTime;

        /// <summary>
        /// The four time fields are raw long values with no unit or conversion applied here, so any
        /// date handling belongs to the caller.
        /// </summary>
        public long? updateTime
        {
            get
            {
                return _updateTime;
            }
            set
            {
                _updateTime = value;
            }
        }

        private long? _createTime;

        public long? createTime
        {
            get
            {
                return _createTime;
            }
            set
            {
                _createTime = value;
            }
        }

        private long? _lastOnlineTime;

        public long? lastOnlineTime
        {
            get
            {
                return _lastOnlineTime;
            }
            set
            {
                _lastOnlineTime = value;
            }
        }

        private long? _firstOnlineTime;

        public long? firstOnlineTime
        {
            get
            {
                return _firstOnlineTime;
            }
            set
            {
                _firstOnlineTime = value;
            }
        }

        private string _deviceDesc;

        public string deviceDesc
        {
            get
            {
                return _deviceDesc;
            }
            set
            {
                _deviceDesc = value;
            }
        }

        private string _deviceName;

        public string deviceName
        {
            get
            {
                return _deviceName;
            }
            set
            {
                _deviceName = value;
            }
        }

        private string _projectId;

        public string projectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                _projectId = value;
            }
        }

        private string _productId;

        public string productId
        {
            get
            {
                return _productId;
            }
            set
            {
                _productId = value;
            }
        }

        /// <summary>
        /// deviceId, iotId and deviceKey are separate strings, and this class keeps no link between
        /// them; matching one to another is up to the caller.
        /// </summary>
        private string _deviceId;

        public string deviceId
        {
            get
            {
                return _deviceId;
            }
            set
            {
                _deviceId = value;
            }
        }

        private string _deviceVersion;

        public string deviceVersion
        {
            get
            {
                return _deviceVersion;
            }
            set
            {
                _deviceVersion = value;
            }
        }

        /// <summary>
        /// An int? with no set of allowed values defined here, so any number, or null, is stored as
        /// given.
        /// </summary>
        private int? _status;

        public int? status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        /// <summary>
        /// Stored and returned like the other strings, with no check or change.
        /// </summary>
        private string _deviceKey;

        public string deviceKey
        {
            get
            {
                return _deviceKey;
            }
            set
            {
                _deviceKey = value;
            }
        }

        /// <summary>
        /// The device's own iotId; parentIotId refers to another device record.
        /// </summary>
        private string _iotId;

        public string iotId
        {
            get
            {
                return _iotId;
            }
            set
            {
                _iotId = value;
            }
        }

        private string _parentIotId;

        /// <summary>
        /// Only an identifier string; no object reference is resolved, so reaching that device
        /// means finding the record whose iotId equals this value. Null is allowed.
        /// </summary>
        public string parentIotId
        {
            get
            {
                return _parentIotId;
            }
            set
            {
                _parentIotId = value;
            }
        }
    }

    /// <summary>
    /// Response for a single device lookup; data is null when nothing came back.
    /// </summary>
    public class QueryDeviceResponse : YcsResponse
    {

        private string _requestId;
        private string _code;
        private string _message;
        /// <summary>
        /// Null after construction; check it before reading data.deviceId or any other device
        /// field.
        /// </summary>
        private Device_Data _data;


        public string requestId
        {
            get
            {
                return _requestId;
            }
            set
            {
                _requestId = value;
            }
        }
        /// <summary>
        /// code and message are plain strings; nothing in this class compares code against a
        /// success value.
        /// </summary>
        public string code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }
        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
        public Device_Data data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// Sets no field, so all four properties start as null.
        /// </summary>
        public QueryDeviceResponse()
        {

        }
    }
}
