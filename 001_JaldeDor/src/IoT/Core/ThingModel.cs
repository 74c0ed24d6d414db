using Newtonsoft.Json;

namespace JaldeDor.IoT.Core
{
    /// <summary>
    /// 物模型. Null members are left out of the JSON, so the simulator, whose own ThingModel uses
    /// plain int and bool, keeps its defaults for them.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ThingModel
    {
        public Properties[] properties;
        public bool? eventEnabled;
        public bool? serviceEnabled;

        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Properties
        {
            public string name = "";
            public string identifier = "";
            public string desc = "";
            public int? dataType;
            public string dataUnit = "";
            public string dataUnitName = "";
            /// <summary>
            /// An integer for dataType 0 and 1, a float for dataType 2.
            /// </summary>
            public object minValue = 0;
            public object maxValue = 0;
            public object stepValue = 0;
            public int? rwFlag;
            public int? txtLength;
            public EnumDesc[] enumDesc;

            [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
            public class EnumDesc
            {
                public int? value;
                public string valueDesc;
            }
        }
    }
}
