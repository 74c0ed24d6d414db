/*
 * Defines the product record and the response that returns one. Product_Data holds times, text
 * fields, identifiers and three numeric codes. Each is a private field behind a property that
 * stores and returns it unchanged, so edits to the type reach every response that holds it.
 * QueryProductResponse wraps one record with the status strings. No value is parsed or checked.
 */
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// One product record, shared by the single-product and product-list responses.
    /// </summary>
    public class Product_Data
    {
        /// <summary>
        /// The two time fields are raw long? values with no unit applied here; null means the value
        /// was not set.
        /// </summary>
        private long? _updateTime;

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

        /// <summary>
        /// productName and productDesc are free text, with no length or content check here.
        /// </summary>
        private string _productDesc;

        public string productDesc
        {
            get
            {
                return _productDesc;
            }
            set
            {
                _productDesc = value;
            }
        }

        private string _productName;

        public string productName
        {
            get
            {
                return _productName;
            }
            set
            {
                _productName = value;
            }
        }

        /// <summary>
        /// productId and projectId are plain strings, so links to projects or devices hold only by
        /// matching equal strings. For example, a Device_Data record names its product through its
        /// own productId string.
        /// </summary>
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
        /// Kept as the string given; this class neither loads nor checks what it names.
        /// </summary>
        private string _productIcon;

        public string productIcon
        {
            get
            {
                return _productIcon;
            }
            set
            {
                _productIcon = value;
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

        /// <summary>
        /// productType, dataProtocol and netType are int? codes whose allowed values are not
        /// defined here, so any number, or null, is stored.
        /// </summary>
        private int? _productType;

        public int? productType
        {
            get
            {
                return _productType;
            }
            set
            {
                _productType = value;
            }
        }

        private int? _dataProtocol;

        public int? dataProtocol
        {
            get
            {
                return _dataProtocol;
            }
            set
            {
                _dataProtocol = value;
            }
        }

        private int? _netType;

        public int? netType
        {
            get
            {
                return _netType;
            }
            set
            {
                _netType = value;
            }
        }

        /// <summary>
        /// Links the product to a thing model record by its identifier.
        /// </summary>
        private string _thingModelId;

        public string thingModelId
        {
            get
            {
                return _thingModelId;
            }
            set
            {
                _thingModelId = value;
            }
        }
    }

    /// <summary>
    /// Response for a single product lookup; data is null when nothing came back.
    /// </summary>
    public class QueryProductResponse : YcsResponse
    {

        private string _requestId;
        private string _code;
        private string _message;
        /// <summary>
        /// Null after construction; check it before reading any product field.
        /// </summary>
        private Product_Data _data;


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
        /// A string, not a number; nothing here decides which code means success.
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
        public Product_Data data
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
        /// Sets no field, so every property of a new response is null.
        /// </summary>
        public QueryProductResponse()
        {

        }
    }
}
