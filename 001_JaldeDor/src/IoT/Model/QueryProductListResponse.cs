/*
 * Holds one page of a product listing: status strings beside a data object that carries paging
 * figures and a list of Product_Data records. The class and its nested data type only store and
 * return values. All fields begin as null, and nothing checks how currentPage, pageCount,
 * pageSize, total and the list size relate. The int? figures let a missing number stay null rather
 * than 0.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// Response for one page of products; code and message carry the service's status.
    /// </summary>
    public class QueryProductListResponse : YcsResponse
    {

        private string _requestId;
        private string _code;
        private string _message;
        /// <summary>
        /// Null until set, so data must be checked before reading data.list or the paging figures.
        /// </summary>
        private QueryProductList_Data _data;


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
        public QueryProductList_Data data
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
        /// Leaves all fields null; the response is filled only through its setters.
        /// </summary>
        public QueryProductListResponse()
        {

        }


        /// <summary>
        /// Nested, so outside code names it QueryProductListResponse.QueryProductList_Data.
        /// </summary>
        public class QueryProductList_Data
        {
            private int? _currentPage;

            /// <summary>
            /// Stored as given; a value beyond pageCount is not rejected.
            /// </summary>
            public int? currentPage
            {
                get
                {
                    return _currentPage;
                }
                set
                {
                    _currentPage = value;
                }
            }

            /// <summary>
            /// The number of pages at pageSize; total counts matches on all pages.
            /// </summary>
            private int? _pageCount;

            public int? pageCount
            {
                get
                {
                    return _pageCount;
                }
                set
                {
                    _pageCount = value;
                }
            }

            private int? _pageSize;

            public int? pageSize
            {
                get
                {
                    return _pageSize;
                }
                set
                {
                    _pageSize = value;
                }
            }

            private int? _total;

            public int? total
            {
                get
                {
                    return _total;
                }
                set
                {
                    _total = value;
                }
            }

            private List<Product_Data> _list;

            /// <summary>
            /// Keeps the list reference it is given, null included, so changes made through that
            /// reference show here.
            /// </summary>
            public List<Product_Data> list
            {
                get
                {
                    return _list;
                }
                set
                {
                    _list = value;
                }
            }
        }

    }
}
