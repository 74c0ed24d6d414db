/*
 * Builds the POST call that lists device states for a project and product, one page at a time.
 * Each setter keeps the value in its field and writes it as a string into BodyParameters.
 * GetResponse hands the reply to BatchGetDeviceStateResponseUnmarshaller, whose result is the
 * counts and page held by BatchGetDeviceStateResponse.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    public class BatchGetDeviceStateRequest : RpcYcsRequest<BatchGetDeviceStateResponse>
    {

        private String _projectId;

        private String _productId;

        private int? _pageSize;

        private int? _currentPage;

        public BatchGetDeviceStateRequest() : base("V1.0", "property/BatchGetDeviceState")
        {
            Method = MethodType.POST;
        }

        public String projectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                _projectId = value;
                DictionaryUtil.Add<String>(BodyParameters, "projectId", value);
            }
        }
        public String productId
        {
            get
            {
                return _productId;
            }
            set
            {
                _productId = value;
                DictionaryUtil.Add<String>(BodyParameters, "productId", value);
            }
        }
        public int? pageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                _pageSize = value;
                // pageSize = 20 is sent as "20" with no "@" prefix, unlike the Int32 fields of
                // CreateProductRequest. Setting null does not throw: Nullable ToString returns an
                // empty string, so the key is still written.
                DictionaryUtil.Add<String>(BodyParameters, "pageSize", value.ToString());
            }
        }
        public int? currentPage
        {
            get
            {
                return _currentPage;
            }
            set
            {
                _currentPage = value;
                // currentPage is sent the same way. The response has its own currentPage, pageSize
                // and pageCount fields to compare against what was asked for.
                DictionaryUtil.Add<String>(BodyParameters, "currentPage", value.ToString());
            }
        }

        public override BatchGetDeviceStateResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return BatchGetDeviceStateResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
