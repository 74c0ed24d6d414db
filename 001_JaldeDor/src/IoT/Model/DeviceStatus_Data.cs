/*
 * One entry of the list in BatchGetDeviceStateResponse: a device's iotId, a nullable last-online
 * time and a nullable status number.
 */
using System;

namespace JaldeDor.IoT.Model
{
    public class DeviceStatus_Data
    {
        private  string _iotId;
        private  Int64? _lastOnlineTime;
        private  int? _status;

        public  string iotId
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

        public  long? lastOnlineTime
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

        /// <summary>
        /// No code here maps the status codes to names. Compare them as raw numbers, and treat null
        /// as unset.
        /// </summary>
        public  int? status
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
    }
}
