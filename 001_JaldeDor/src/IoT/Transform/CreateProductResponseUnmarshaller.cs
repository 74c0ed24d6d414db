using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    /// <summary>
    /// Builds a create-product result; the reply carries only requestId, code and message.
    /// </summary>
    internal class CreateProductResponseUnmarshaller {
        public static CreateProductResponse Unmarshall(UnmarshallerContext _ctx) {
			return new CreateProductResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("product/CreateProduct.requestId"),
				code = _ctx.StringValue("product/CreateProduct.code"),
				message = _ctx.StringValue("product/CreateProduct.message")
			};
        }
    }
}
