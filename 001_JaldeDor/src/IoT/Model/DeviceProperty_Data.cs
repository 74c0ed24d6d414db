/*
 * One entry of the list in BatchGetDevicePropertyResponse: the device's iotId, a nullable time
 * stamp, and the property value as a string. Nothing here parses or checks these.
 */
using System;

namespace JaldeDor.IoT.Model
{
    public class DeviceProperty_Data
    {
        private string _iotId;
        private Int64? _time;
        private string _value;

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

        /// <summary>
        /// Int64? and long? name the same type, so the field and the property match.
        /// </summary>
        public long? time
        {
            get
            {
                return _time;
            }

            set
            {
                _time = value;
            }
        }

        public string value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }
    }
}
