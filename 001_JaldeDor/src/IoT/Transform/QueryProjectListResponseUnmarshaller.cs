/*
 * Turns an UnmarshallerContext into a QueryProjectListResponse. It reads the header fields, then
 * the data node's paging counters, then one Project_Data for each index of the data array, and
 * bundles them into a QueryProjectList_Data set as the response's data. Only six fields are read
 * per project.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class QueryProjectListResponseUnmarshaller
    {
        public static QueryProjectListResponse Unmarshall(UnmarshallerContext _ctx)
        {
            QueryProjectListResponse queryProjectListResponse = new QueryProjectListResponse();

            queryProjectListResponse.HttpResponse = _ctx.HttpResponse;
            queryProjectListResponse.requestId = _ctx.StringValue("project/QueryProjectList.requestId");
            queryProjectListResponse.code = _ctx.StringValue("project/QueryProjectList.code");
            queryProjectListResponse.message = _ctx.StringValue("project/QueryProjectList.message");
            JaldeDor.IoT.Model.QueryProjectListResponse.QueryProjectList_Data queryProjectList_Data = new JaldeDor.IoT.Model.QueryProjectListResponse.QueryProjectList_Data();
            // currentPage, pageCount, pageSize and total are copied as reported under the data
            // node and are not checked against the entries read below.
            queryProjectList_Data.currentPage = _ctx.IntegerValue("project/QueryProjectList.data.currentPage");
            queryProjectList_Data.pageCount = _ctx.IntegerValue("project/QueryProjectList.data.pageCount");
            queryProjectList_Data.pageSize = _ctx.IntegerValue("project/QueryProjectList.data.pageSize");
            queryProjectList_Data.total = _ctx.IntegerValue("project/QueryProjectList.data.total");
            List<JaldeDor.IoT.Model.Project_Data> list = new List<JaldeDor.IoT.Model.Project_Data>();
            // The count key "project/QueryProjectList.data.Length" is read again on every loop
            // test, and a zero count leaves an empty list attached. For i = 3, the name key is
            // "project/QueryProjectList.data[3].projectName".
            for (int i = 0; i < _ctx.Length("project/QueryProjectList.data.Length"); i++)
            {
                list.Add(new JaldeDor.IoT.Model.Project_Data
                {
                    updateTime = _ctx.LongValue("project/QueryProjectList.data[" + i + "].updatedAt"),
                    createTime = _ctx.LongValue("project/QueryProjectList.data[" + i + "].createdAt"),
                    projectDesc = _ctx.StringValue("project/QueryProjectList.data[" + i + "].projectDesc"),
                    projectName = _ctx.StringValue("project/QueryProjectList.data[" + i + "].projectName"),
                    projectId = _ctx.StringValue("project/QueryProjectList.data[" + i + "].projectId"),
                    projectIcon = _ctx.StringValue("project/QueryProjectList.data[" + i + "].projectIcon"),
                });
            }
            queryProjectList_Data.list = list;
            queryProjectListResponse.data = queryProjectList_Data;
            return queryProjectListResponse;
        }
    }
}
