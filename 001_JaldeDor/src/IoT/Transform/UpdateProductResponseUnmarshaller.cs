/*
 * Builds an UpdateProductResponse holding only the HTTP response plus the request id, code and
 * message read from "product/UpdateProduct" keys; no data node is read, so the response carries no
 * data object.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class UpdateProductResponseUnmarshaller
    {
        public static UpdateProductResponse Unmarshall(UnmarshallerContext _ctx)
        {
            UpdateProductResponse updateProductResponse = new UpdateProductResponse
            {
                HttpResponse = _ctx.HttpResponse,
                requestId = _ctx.StringValue("product/UpdateProduct.requestId"),
                code = _ctx.StringValue("product/UpdateProduct.code"),
                message = _ctx.StringValue("product/UpdateProduct.message")                
            };

            return updateProductResponse;
        }
    }
}
