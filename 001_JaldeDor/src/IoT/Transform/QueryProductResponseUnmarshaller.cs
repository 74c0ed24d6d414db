/*
 * Builds a QueryProductResponse for one product. The header fields go in through the object
 * initializer, then a Product_Data is filled from the single "product/QueryProduct.data" node and
 * set as the response's data. The fields and key names match one entry of the product-list
 * unmarshaller, minus the index.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class QueryProductResponseUnmarshaller
    {
        public static QueryProductResponse Unmarshall(UnmarshallerContext _ctx)
        {
            QueryProductResponse queryProductResponse = new QueryProductResponse
            {
                HttpResponse = _ctx.HttpResponse,
                requestId = _ctx.StringValue("product/QueryProduct.requestId"),
                code = _ctx.StringValue("product/QueryProduct.code"),
                message = _ctx.StringValue("product/QueryProduct.message")
            };
            JaldeDor.IoT.Model.Product_Data product_Data = new JaldeDor.IoT.Model.Product_Data();
            // The wire keys updatedAt and createdAt land in updateTime and createTime, both read
            // as long values.
            product_Data.updateTime = _ctx.LongValue("product/QueryProduct.data.updatedAt");
            product_Data.createTime = _ctx.LongValue("product/QueryProduct.data.createdAt");
            product_Data.productDesc = _ctx.StringValue("product/QueryProduct.data.productDesc");
            product_Data.productName = _ctx.StringValue("product/QueryProduct.data.productName");
            product_Data.productId = _ctx.StringValue("product/QueryProduct.data.productId");
            product_Data.productIcon = _ctx.StringValue("product/QueryProduct.data.productIcon");
            product_Data.projectId = _ctx.StringValue("product/QueryProduct.data.projectId");
            // These three codes are read as integers and stored unchanged, without interpretation.
            product_Data.productType = _ctx.IntegerValue("product/QueryProduct.data.productType");
            product_Data.dataProtocol = _ctx.IntegerValue("product/QueryProduct.data.dataProtocol");
            product_Data.netType = _ctx.IntegerValue("product/QueryProduct.data.netType");
            product_Data.thingModelId = _ctx.StringValue("product/QueryProduct.data.thingModelId");
            queryProductResponse.data = product_Data;
            return queryProductResponse;
        }
    }
}
