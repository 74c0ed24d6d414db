/*
 * Turns an UnmarshallerContext into a QueryThingModelListResponse by reading three levels of
 * nested arrays. For each thing model in the data array, it reads the header fields, then builds a
 * ThingModel whose properties array is sized from a per-model count. For each property it then
 * reads its enum entries from a further nested count. Which keys fill minValue, maxValue and
 * stepValue depends on the property's dataType, so dataType must be read before them. The paging
 * counters and the model list end up in a QueryThingModelList_Data set as the response's data.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;

namespace JaldeDor.IoT.Transform
{
    class QueryThingModelListResponseUnmarshaller
    {
        public static QueryThingModelListResponse Unmarshall(UnmarshallerContext _ctx)
        {
            QueryThingModelListResponse queryThingModelListResponse = new QueryThingModelListResponse();

            queryThingModelListResponse.HttpResponse = _ctx.HttpResponse;
            queryThingModelListResponse.requestId = _ctx.StringValue("thingModel/QueryThingModelList.requestId");
            queryThingModelListResponse.code = _ctx.StringValue("thingModel/QueryThingModelList.code");
            queryThingModelListResponse.message = _ctx.StringValue("thingModel/QueryThingModelList.message");
            JaldeDor.IoT.Model.QueryThingModelListResponse.QueryThingModelList_Data queryThingModelList_Data = new JaldeDor.IoT.Model.QueryThingModelListResponse.QueryThingModelList_Data();
            // The paging counters come straight from the data node and are not checked against the
            // entries read below.
            queryThingModelList_Data.currentPage = _ctx.IntegerValue("thingModel/QueryThingModelList.data.currentPage");
            queryThingModelList_Data.pageCount = _ctx.IntegerValue("thingModel/QueryThingModelList.data.pageCount");
            queryThingModelList_Data.pageSize = _ctx.IntegerValue("thingModel/QueryThingModelList.data.pageSize");
            queryThingModelList_Data.total = _ctx.IntegerValue("thingModel/QueryThingModelList.data.total");
            List<JaldeDor.IoT.Model.ThingModel_Data> list = new List<JaldeDor.IoT.Model.ThingModel_Data>();
            // The outer count is fetched from "data.Length" on every loop test. Each pass yields
            // exactly one ThingModel_Data, which is appended at the end of the loop body.
            for (int i = 0; i < _ctx.Length("thingModel/QueryThingModelList.data.Length"); i++)
            {
                JaldeDor.IoT.Model.ThingModel_Data thingModel_Data = new JaldeDor.IoT.Model.ThingModel_Data();
                // The wire keys updatedAt and createdAt become updateTime and createTime.
                thingModel_Data.updateTime = _ctx.LongValue("thingModel/QueryThingModelList.data[" + i + "].updatedAt");
                thingModel_Data.createTime = _ctx.LongValue("thingModel/QueryThingModelList.data[" + i + "].createdAt");
                thingModel_Data.thingModelId = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelId");
                thingModel_Data.thingModelName = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelName");
                thingModel_Data.thingModelVersion = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelVersion");
                thingModel_Data.thingModelDesc = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelDesc");
                thingModel_Data.projectId = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].projectId");
                thingModel_Data.thingModelJson = new JaldeDor.IoT.Core.ThingModel();
                // The properties array is sized once from this count, and the loop below fills
                // every slot from 0 to count - 1. With a count of zero the array is empty rather
                // than null.
                int thingModelJson_Length = _ctx.Length("thingModel/QueryThingModelList.data[" + i + "].thingModelJson.Length");
                thingModel_Data.thingModelJson.properties = new JaldeDor.IoT.Core.ThingModel.Properties[thingModelJson_Length];
                for (int j = 0; j < thingModelJson_Length; j++)
                {
                    thingModel_Data.thingModelJson.properties[j] = new JaldeDor.IoT.Core.ThingModel.Properties();
                    // Property keys nest the model index and then the property index, so for i = 1
                    // and j = 2 the name is read from
                    // "thingModel/QueryThingModelList.data[1].thingModelJson[2].name".
                    thingModel_Data.thingModelJson.properties[j].name = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].name");
                    thingModel_Data.thingModelJson.properties[j].identifier = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].identifier");
                    thingModel_Data.thingModelJson.properties[j].desc = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].desc");
                    thingModel_Data.thingModelJson.properties[j].rwFlag = _ctx.IntegerValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].rwFlag");
                    thingModel_Data.thingModelJson.properties[j].dataUnit = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].dataUnit");
                    thingModel_Data.thingModelJson.properties[j].dataUnitName = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].dataUnitName");
                    // dataType is unwrapped with .Value. If IntegerValue yields a nullable with no
                    // value for this key, the read throws before the property's range fields are
                    // set.
                    int dataType = _ctx.IntegerValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].dataType").Value;
                    thingModel_Data.thingModelJson.properties[j].dataType = dataType;
                    // Types 0 and 1 read the range with IntegerValue, and type 2 reads it with
                    // FloatValue, from the same keys. For any other dataType the three range
                    // fields are not assigned here.
                    if (dataType == 0 || dataType == 1)
                    {
                        thingModel_Data.thingModelJson.properties[j].minValue = _ctx.IntegerValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].minValue");
                        thingModel_Data.thingModelJson.properties[j].maxValue = _ctx.IntegerValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].maxValue");
                        thingModel_Data.thingModelJson.properties[j].stepValue = _ctx.IntegerValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].stepValue");
                    }
                    else if (dataType == 2)
                    {
                        thingModel_Data.thingModelJson.properties[j].minValue = _ctx.FloatValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].minValue");
                        thingModel_Data.thingModelJson.properties[j].maxValue = _ctx.FloatValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].maxValue");
                        thingModel_Data.thingModelJson.properties[j].stepValue = _ctx.FloatValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].stepValue");
                    }
                    // txtLength is read for every property, whatever its dataType.
                    thingModel_Data.thingModelJson.properties[j].txtLength = _ctx.IntegerValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].txtLength");
                    // The enum count key is the property path plus ".Length", for example
                    // "thingModel/QueryThingModelList.data[0].thingModelJson[1].Length" for model
                    // 0, property 1. The enumDesc array is sized from that count.
                    int enumDesc_Length = _ctx.Length("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "].Length");
                    thingModel_Data.thingModelJson.properties[j].enumDesc = new JaldeDor.IoT.Core.ThingModel.Properties.EnumDesc[enumDesc_Length];
                    for (int k = 0; k < enumDesc_Length; k++)
                    {
                        thingModel_Data.thingModelJson.properties[j].enumDesc[k] = new JaldeDor.IoT.Core.ThingModel.Properties.EnumDesc();
                        // Enum entry keys carry no field name for the array: model 0, property 1,
                        // entry 2 reads
                        // "thingModel/QueryThingModelList.data[0].thingModelJson[1][2].value".
                        thingModel_Data.thingModelJson.properties[j].enumDesc[k].value = _ctx.IntegerValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "][" + k + "].value");
                        thingModel_Data.thingModelJson.properties[j].enumDesc[k].valueDesc = _ctx.StringValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson[" + j + "][" + k + "].valueDesc");
                    }
                }
                // These two flags are read once per model, after all its properties, from keys
                // directly under that model's thingModelJson node.
                thingModel_Data.thingModelJson.eventEnabled = _ctx.BooleanValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson.eventEnabled");
                thingModel_Data.thingModelJson.serviceEnabled = _ctx.BooleanValue("thingModel/QueryThingModelList.data[" + i + "].thingModelJson.serviceEnabled");
                list.Add(thingModel_Data);
            }
            queryThingModelList_Data.list = list;
            queryThingModelListResponse.data = queryThingModelList_Data;
            return queryThingModelListResponse;
        }
    }
}
