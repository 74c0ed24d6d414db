/*
 * Holds the answer to a device property query as plain settable properties: requestId, code and
 * message as strings, and a data object whose list holds the readings. Nothing here parses, checks
 * or converts a value. Each setter stores what it is given, and every field starts as null until
 * set. A reader goes from data to data.list to each entry and must check for null at each step.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// Response for a device property query; the payload's readings sit in data.list, and data
    /// stays null until the unmarshaller fills it.
    /// </summary>
    public class GetDevicePropertyResponse : YcsResponse
    {

        private string _requestId;
        private string _code;
        private string _message;
        private GetDeviceProperty_Data _data;
        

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
        public GetDeviceProperty_Data data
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
        /// Sets nothing, so requestId, code, message and data all start as null; only later setter
        /// calls give them values.
        /// </summary>
        public GetDevicePropertyResponse()
        {

        }


        /// <summary>
        /// Nested twice over, so code outside must name the entry type as
        /// GetDevicePropertyResponse.GetDeviceProperty_Data.GetDeviceProperty_DeviceInfo.
        /// </summary>
        public class GetDeviceProperty_Data
        {
           private List<GetDeviceProperty_DeviceInfo> _list;
            public List<GetDeviceProperty_DeviceInfo> list
            {
                get { return _list; }
                // Stores the caller's list reference itself and accepts null, so later changes
                // made through that same reference show up here.
                set { _list = value; }
            }

            public class GetDeviceProperty_DeviceInfo
            {
                /// <summary>
                /// Nullable, so a reading that has no time stays null instead of reading as 0.
                /// </summary>
                private long? _time;
                private string _value;
                private string _unit;
                private string _unitName;
                private string _name;
                /// <summary>
                /// Held as free text; nothing in this class maps it to a .NET type or checks it
                /// against value.
                /// </summary>
                private string _dataType;
                private string _identifier;
                public long? time
                {
                    get { return _time; }
                    set { _time = value; }
                }
                /// <summary>
                /// Kept as a string whatever dataType says, so callers must parse it themselves.
                /// </summary>
                public string value
                {
                    get { return _value; }
                    set { _value = value; }
                }
                public string unit
                {
                    get { return _unit; }
                    set { _unit = value; }
                }
                public string unitName
                {
                    get { return _unitName; }
                    set { _unitName = value; }
                }
                public string name
                {
                    get { return _name; }
                    set { _name = value; }
                }
                public string dataType
                {
                    get { return _dataType; }
                    set { _dataType = value; }
                }
                /// <summary>
                /// The key that identifies the property; name and unitName are its display text.
                /// </summary>
                public string identifier
                {
                    get { return _identifier; }
                    set { _identifier = value; }
                }

            }
        }

    }

}
