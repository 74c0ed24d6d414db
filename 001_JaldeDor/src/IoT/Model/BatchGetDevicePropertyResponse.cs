/*
 * Holds the reply to BatchGetDevicePropertyRequest: request id, code and message at the top, plus
 * a nested data object whose list carries DeviceProperty_Data entries. Every member is a plain
 * get/set pair with no checks, so any of them stays null until it is assigned.
 */
using System;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class BatchGetDevicePropertyResponse : YcsResponse
    {
        #region Parameters

        private String _requestId;

        private String _code;

        private String _message;

        private BatchGetDeviceProperty_Data _data;

        /// <summary>
        /// The list sits inside its own object, so reading values means going through
        /// response.data.list. Both data and list must be checked for null before iterating.
        /// </summary>
        public class BatchGetDeviceProperty_Data
        {
            private System.Collections.Generic.List<DeviceProperty_Data> _list;

            public System.Collections.Generic.List<DeviceProperty_Data> list
            {
                get
                {
                    return _list;
                }

                set
                {
                    this._list = value;
                }
            }
        }

        public String requestId
        {
            get
            {
                return _requestId;
            }

            set
            {
                this._requestId = value;
            }
        }

        public String code
        {
            get
            {
                return _code;
            }

            set
            {
                this._code = value;
            }
        }

        public String message
        {
            get
            {
                return _message;
            }

            set
            {
                this._message = value;
            }
        }

        public BatchGetDeviceProperty_Data data
        {
            get
            {
                return _data;
            }

            set
            {
                this._data = value;
            }
        }

        #endregion Parameters
    }
}
