/*
 * Turns an UnmarshallerContext into a QueryProductListResponse. Header fields come first, then the
 * currentPage, pageCount, pageSize and total counters of the data node, then one Product_Data for
 * each index of the data array. The counters and the list are wrapped in a QueryProductList_Data
 * and set as the response's data.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class QueryProductListResponseUnmarshaller
    {
        public static QueryProductListResponse Unmarshall(UnmarshallerContext _ctx)
        {
            QueryProductListResponse queryProductListResponse = new QueryProductListResponse();

            queryProductListResponse.HttpResponse = _ctx.HttpResponse;
            queryProductListResponse.requestId = _ctx.StringValue("product/QueryProductList.requestId");
            queryProductListResponse.code = _ctx.StringValue("product/QueryProductList.code");
            queryProductListResponse.message = _ctx.StringValue("product/QueryProductList.message");
            JaldeDor.IoT.Model.QueryProductListResponse.QueryProductList_Data queryProductList_Data = new JaldeDor.IoT.Model.QueryProductListResponse.QueryProductList_Data();
            // The counters are taken as reported under "product/QueryProductList.data". Nothing
            // here checks them against the number of entries actually read in the loop.
            queryProductList_Data.currentPage = _ctx.IntegerValue("product/QueryProductList.data.currentPage");
            queryProductList_Data.pageCount = _ctx.IntegerValue("product/QueryProductList.data.pageCount");
            queryProductList_Data.pageSize = _ctx.IntegerValue("product/QueryProductList.data.pageSize");
            queryProductList_Data.total = _ctx.IntegerValue("product/QueryProductList.data.total");
            List<JaldeDor.IoT.Model.Product_Data> list = new List<JaldeDor.IoT.Model.Product_Data>();
            // The entry count comes from "data.Length" and is fetched again on each loop test, so
            // a zero count leaves an empty list attached. For i = 1, the name is read from
            // "product/QueryProductList.data[1].productName".
            for (int i = 0; i < _ctx.Length("product/QueryProductList.data.Length"); i++)
            {
                list.Add(new JaldeDor.IoT.Model.Product_Data
                {
                    updateTime = _ctx.LongValue("product/QueryProductList.data[" + i + "].updatedAt"),
                    createTime = _ctx.LongValue("product/QueryProductList.data[" + i + "].createdAt"),
                    productDesc = _ctx.StringValue("product/QueryProductList.data[" + i + "].productDesc"),
                    productName = _ctx.StringValue("product/QueryProductList.data[" + i + "].productName"),
                    productId = _ctx.StringValue("product/QueryProductList.data[" + i + "].productId"),
                    productIcon = _ctx.StringValue("product/QueryProductList.data[" + i + "].productIcon"),
                    projectId = _ctx.StringValue("product/QueryProductList.data[" + i + "].projectId"),
                    productType = _ctx.IntegerValue("product/QueryProductList.data[" + i + "].productType"),
                    dataProtocol = _ctx.IntegerValue("product/QueryProductList.data[" + i + "].dataProtocol"),
                    netType = _ctx.IntegerValue("product/QueryProductList.data[" + i + "].netType"),
                    thingModelId = _ctx.StringValue("product/QueryProductList.data[" + i + "].thingModelId"),
                });
            }
            queryProductList_Data.list = list;
            queryProductListResponse.data = queryProductList_Data;
            return queryProductListResponse;
        }
    }
}
