/*
 * Builds a QueryThingModelResponse for a single thing model. After the header fields, it fills a
 * ThingModel_Data from the "thingModel/QueryThingModel.data" node and sizes a properties array
 * from a count key. It reads each property, choosing integer or float range reads by the
 * property's dataType, then reads that property's enum entries from a nested count. The two
 * model-level flags are read last, and the finished model is set as the response's data.
 */
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
namespace JaldeDor.IoT.Transform
{
    class QueryThingModelResponseUnmarshaller
    {
        public static QueryThingModelResponse Unmarshall(UnmarshallerContext _ctx)
        {
            QueryThingModelResponse queryThingModelResponse = new QueryThingModelResponse();

            queryThingModelResponse.HttpResponse = _ctx.HttpResponse;
            queryThingModelResponse.requestId = _ctx.StringValue("thingModel/QueryThingModel.requestId");
            queryThingModelResponse.code = _ctx.StringValue("thingModel/QueryThingModel.code");
            queryThingModelResponse.message = _ctx.StringValue("thingModel/QueryThingModel.message");
            JaldeDor.IoT.Model.ThingModel_Data thingModel_Data = new JaldeDor.IoT.Model.ThingModel_Data();
            // The wire keys updatedAt and createdAt land in updateTime and createTime, both read
            // as long values.
            thingModel_Data.updateTime = _ctx.LongValue("thingModel/QueryThingModel.data.updatedAt");
            thingModel_Data.createTime = _ctx.LongValue("thingModel/QueryThingModel.data.createdAt");
            thingModel_Data.thingModelId = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelId");
            thingModel_Data.thingModelName = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelName");
            thingModel_Data.thingModelVersion = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelVersion");
            thingModel_Data.thingModelDesc = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelDesc");
            thingModel_Data.projectId = _ctx.StringValue("thingModel/QueryThingModel.data.projectId");
            thingModel_Data.thingModelJson = new JaldeDor.IoT.Core.ThingModel();
            // The array is allocated once at this size, and the loop fills every slot. A zero
            // count yields an empty array, not null.
            int thingModelJson_Length = _ctx.Length("thingModel/QueryThingModel.data.thingModelJson.Length");
            thingModel_Data.thingModelJson.properties = new JaldeDor.IoT.Core.ThingModel.Properties[thingModelJson_Length];
            for (int i = 0; i < thingModelJson_Length; i++)
            {
                thingModel_Data.thingModelJson.properties[i] = new JaldeDor.IoT.Core.ThingModel.Properties();
                // Property keys carry only the property index, so i = 2 reads
                // "thingModel/QueryThingModel.data.thingModelJson[2].name".
                thingModel_Data.thingModelJson.properties[i].name = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].name");
                thingModel_Data.thingModelJson.properties[i].identifier = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].identifier");
                thingModel_Data.thingModelJson.properties[i].desc = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].desc");
                thingModel_Data.thingModelJson.properties[i].rwFlag = _ctx.IntegerValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].rwFlag");
                thingModel_Data.thingModelJson.properties[i].dataUnit = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].dataUnit");
                thingModel_Data.thingModelJson.properties[i].dataUnitName = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].dataUnitName");
                // dataType is unwrapped with .Value, so the key has to yield a value or the read
                // throws before any range field is set.
                int dataType = _ctx.IntegerValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].dataType").Value;
                thingModel_Data.thingModelJson.properties[i].dataType = dataType;
                // Types 0 and 1 read the range through IntegerValue, and type 2 through
                // FloatValue, on the same keys. Every other type gets zero for all three, so a
                // property with dataType 3 ends with minValue, maxValue and stepValue all 0.
                if (dataType == 0 || dataType == 1)
                {
                    thingModel_Data.thingModelJson.properties[i].minValue = _ctx.IntegerValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].minValue");
                    thingModel_Data.thingModelJson.properties[i].maxValue = _ctx.IntegerValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].maxValue");
                    thingModel_Data.thingModelJson.properties[i].stepValue = _ctx.IntegerValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].stepValue");
                }
                else if (dataType == 2)
                {
                    thingModel_Data.thingModelJson.properties[i].minValue = _ctx.FloatValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].minValue");
                    thingModel_Data.thingModelJson.properties[i].maxValue = _ctx.FloatValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].maxValue");
                    thingModel_Data.thingModelJson.properties[i].stepValue = _ctx.FloatValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].stepValue");
                }
                else
                {
                    thingModel_Data.thingModelJson.properties[i].minValue = 0;
                    thingModel_Data.thingModelJson.properties[i].maxValue = 0;
                    thingModel_Data.thingModelJson.properties[i].stepValue = 0;
                }
                // txtLength is read regardless of dataType.
                thingModel_Data.thingModelJson.properties[i].txtLength = _ctx.IntegerValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "].txtLength");
                // The enum count key is the property path plus ".Length", so property 1 uses
                // "thingModel/QueryThingModel.data.thingModelJson[1].Length".
                int enumDesc_Length = _ctx.Length("thingModel/QueryThingModel.data.thingModelJson[" + i + "].Length");
                thingModel_Data.thingModelJson.properties[i].enumDesc = new JaldeDor.IoT.Core.ThingModel.Properties.EnumDesc[enumDesc_Length];
                for (int j = 0; j < enumDesc_Length; j++)
                {
                    thingModel_Data.thingModelJson.properties[i].enumDesc[j] = new JaldeDor.IoT.Core.ThingModel.Properties.EnumDesc();
                    // Enum keys append the entry index with no field name: property 1, entry 0
                    // reads "thingModel/QueryThingModel.data.thingModelJson[1][0].value".
                    thingModel_Data.thingModelJson.properties[i].enumDesc[j].value = _ctx.IntegerValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "][" + j + "].value");
                    thingModel_Data.thingModelJson.properties[i].enumDesc[j].valueDesc = _ctx.StringValue("thingModel/QueryThingModel.data.thingModelJson[" + i + "][" + j + "].valueDesc");
                }
            }
            // The flags are read once, after the property loop, from keys directly under the
            // thingModelJson node.
            thingModel_Data.thingModelJson.eventEnabled = _ctx.BooleanValue("thingModel/QueryThingModel.data.thingModelJson.eventEnabled");
            thingModel_Data.thingModelJson.serviceEnabled = _ctx.BooleanValue("thingModel/QueryThingModel.data.thingModelJson.serviceEnabled");
            queryThingModelResponse.data = thingModel_Data;
            return queryThingModelResponse;
        }
    }
}
