/*
 * Builds a DeleteProductResponse from the unmarshalling context. It keeps the HTTP response and
 * reads requestId, code and message from keys prefixed product/DeleteProduct.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class DeleteProductResponseUnmarshaller {
        public static DeleteProductResponse Unmarshall(UnmarshallerContext _ctx) {
			return new DeleteProductResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("product/DeleteProduct.requestId"),
				code = _ctx.StringValue("product/DeleteProduct.code"),
				message = _ctx.StringValue("product/DeleteProduct.message")
			};
        }
    }
}
