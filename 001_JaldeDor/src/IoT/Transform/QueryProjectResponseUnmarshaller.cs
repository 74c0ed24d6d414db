/*
 * Reads a single project into a QueryProjectResponse. It reads the header fields, then one
 * Project_Data from flat keys under project/QueryProject.data, which is attached as the data
 * object.
 */
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Transform {
    internal class QueryProjectResponseUnmarshaller {
        public static QueryProjectResponse Unmarshall(UnmarshallerContext _ctx) {
			QueryProjectResponse queryProjectResponse = new QueryProjectResponse {
				HttpResponse = _ctx.HttpResponse,
				requestId = _ctx.StringValue("project/QueryProject.requestId"),
				code = _ctx.StringValue("project/QueryProject.code"),
				message = _ctx.StringValue("project/QueryProject.message")
			};
			Project_Data queryProjectResponse_datas = new Project_Data();
			// updatedAt and createdAt map to updateTime and createTime and are read as long
			// values. The other four fields are strings.
			queryProjectResponse_datas.updateTime = _ctx.LongValue("project/QueryProject.data.updatedAt");
			queryProjectResponse_datas.createTime = _ctx.LongValue("project/QueryProject.data.createdAt");
			queryProjectResponse_datas.projectDesc = _ctx.StringValue("project/QueryProject.data.projectDesc");
			queryProjectResponse_datas.projectName = _ctx.StringValue("project/QueryProject.data.projectName");
			queryProjectResponse_datas.projectId = _ctx.StringValue("project/QueryProject.data.projectId");
			queryProjectResponse_datas.projectIcon = _ctx.StringValue("project/QueryProject.data.projectIcon");
			queryProjectResponse.data = queryProjectResponse_datas;
        
			return queryProjectResponse;
        }
    }
}
