/*
 * Holds the reply to CreateDeviceRequest: request id, code and message, plus a nested data object
 * with iotId and deviceKey. All members are plain get/set pairs with no checks, so data and its
 * fields may be null when unset.
 */
using System;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class CreateDeviceResponse : YcsResponse
    {   
        #region Parameters
        
        private String _requestId;
        
        private String _code;
        
        private String _message;
        
        private CreateDevice_Data _data;
        
        /// <summary>
        /// iotId here has the same name as the ids BatchGetDevicePropertyRequest sends in its array
        /// and as the iotId the delete, disable and enable device requests put in their query. No
        /// request class here takes deviceKey.
        /// </summary>
        public class CreateDevice_Data
        {
            private String _iotId;
            
            private String _deviceKey;
            
            public String iotId
            {
                get
                {
                    return _iotId;
                }

                set
                {
                    this._iotId = value;
                }
            }

            public String deviceKey
            {
                get
                {
                    return _deviceKey;
                }

                set
                {
                    this._deviceKey = value;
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


        public CreateDevice_Data data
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

        #endregion
    }
}
