/*
 * Holds the reply to BatchGetDeviceStateRequest. Besides request id, code and message, the nested
 * data object carries per-state device counts, the paging figures for the returned page, and a
 * list of DeviceStatus_Data entries. All members are plain get/set pairs with no checks or derived
 * values, so nothing here ties the counts, total and list length together. A caller that needs
 * them consistent must compare them itself.
 */
using System;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class BatchGetDeviceStateResponse : YcsResponse
    {
        #region Parameters

        private String _requestId;
        
        private String _code;
        
        private String _message;
        
        private BatchGetDeviceState_Data _data;
        
        /// <summary>
        /// Every number here is int?, so a value that was never assigned reads as null rather than
        /// 0. Test HasValue before doing arithmetic, such as summing the four state counts.
        /// </summary>
        public class BatchGetDeviceState_Data
        {
            /// <summary>
            /// There are four counts, one per device state: disabled, offline, not activated and
            /// online. Only their names link them to these states; no code here maps the codes in
            /// DeviceStatus_Data.status onto them.
            /// </summary>
            private  int? _disableCount;

            private  int? _offLineCount;

            private  int? _notActiveCount;

            private  int? _onLineCount;

            /// <summary>
            /// These are the paging fields for the page held in list. For example, total 45 with
            /// pageSize 20 would be consistent with pageCount 3, but no code here computes or
            /// checks that.
            /// </summary>
            private  int? _currentPage;
            
            private  int? _pageCount;

            private  int? _pageSize;

            private  int? _total;

            /// <summary>
            /// Holds the entries of the returned page. It may be null if it was never set, so check
            /// it before iterating.
            /// </summary>
            private System.Collections.Generic.List<DeviceStatus_Data> _list;

            public  int? disableCount
            {
                get
                {
                    return _disableCount;
                }

                set
                {
                    this._disableCount = value;
                }
            }

            public  int? offLineCount
            {
                get
                {
                    return _offLineCount;
                }

                set
                {
                    this._offLineCount = value;
                }
            }

            public  int? notActiveCount
            {
                get
                {
                    return _notActiveCount;
                }

                set
                {
                    this._notActiveCount = value;
                }
            }

            public  int? onLineCount
            {
                get
                {
                    return _onLineCount;
                }

                set
                {
                    this._onLineCount = value;
                }
            }

            public  int? currentPage
            {
                get
                {
                    return _currentPage;
                }

                set
                {
                    this._currentPage = value;
                }
            }

            public  int? pageCount
            {
                get
                {
                    return _pageCount;
                }

                set
                {
                    this._pageCount = value;
                }
            }

            public  int? pageSize
            {
                get
                {
                    return _pageSize;
                }

                set
                {
                    this._pageSize = value;
                }
            }

            public  int? total
            {
                get
                {
                    return _total;
                }

                set
                {
                    this._total = value;
                }
            }

            public System.Collections.Generic.List<DeviceStatus_Data> list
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


        public BatchGetDeviceState_Data data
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
