/*
 * Holds the reply to SyncAllDeviceStatusRequest: request id, code and message, plus a nested data
 * object with three nullable counts. All members are plain get/set pairs, so nothing here derives
 * or checks the counts.
 */
using System;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class SyncAllDeviceStatusResponse : YcsResponse
    {
        #region Parameters

        private String _requestId;
        
        private String _code;
        
        private String _message;
        
        private SyncAllDeviceStatus_Data _data;
        
        /// <summary>
        /// Each count is int?, so an unset count reads as null, not 0; test HasValue before adding
        /// them. Unlike BatchGetDeviceState_Data, there is no total or list, so this reply alone
        /// gives nothing to check the counts against.
        /// </summary>
        public class SyncAllDeviceStatus_Data
        {
            private  int? _fixedOnlineCount;
            private  int? _fixedOfflineCount;
            /// <summary>
            /// The names are used as they stand. No code here relates these counts to the online
            /// and offline counts of BatchGetDeviceStateResponse.
            /// </summary>
            private  int? _cascadedOfflineCount;

            public  int? fixedOnlineCount
            {
                get
                {
                    return _fixedOnlineCount;
                }

                set
                {
                    this._fixedOnlineCount = value;
                }
            }

            public  int? fixedOfflineCount
            {
                get
                {
                    return _fixedOfflineCount;
                }

                set
                {
                    this._fixedOfflineCount = value;
                }
            }

            public  int? cascadedOfflineCount
            {
                get
                {
                    return _cascadedOfflineCount;
                }

                set
                {
                    this._cascadedOfflineCount = value;
                }
            }
        }

        public  String requestId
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


        public SyncAllDeviceStatus_Data data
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
