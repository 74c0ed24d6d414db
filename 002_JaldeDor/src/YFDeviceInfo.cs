/*
 * Holds the run-wide configuration: the device array, one ThingModel shared by the whole program,
 * and a string-to-string map of configuration entries. ThingModel nests the Properties type, whose
 * fields carry defaults so that an entry left unset still has usable values.
 */
using System.Collections.Generic;

namespace JaldeDor
{
    /// <summary>
    /// 整个程序运行的设备列表,配置信息存放的类
    /// </summary>
    public class YFDeviceInfo
    {
        /// <summary>
        /// 设备列表
        /// </summary> 
        public Device_Data[] Devices; 
        /// <summary>
        /// 物模型数据
        /// </summary>
        public ThingModel TLS;
        /// <summary>
        /// 配置文件与uid的对应关系的列表
        /// </summary>
		public Dictionary<string, string> DeviceParameter = new Dictionary<string, string>();
		public string WebServer = "";
	}
	/// <summary>
	/// 物模型
	/// </summary>
	public class ThingModel
    {
        /// <summary>
        /// Each entry describes one data point of the thing model.
        /// </summary>
        public Properties[] properties;
        public bool eventEnabled;
        public bool serviceEnabled;
        public class Properties
        {
            public string name;
            public string identifier;
            public string desc = "";
            public int dataType = 1;
            public string dataUnit = "";
            public string dataUnitName = "";
            /// <summary>
            /// These limits are typed object, so they start as a boxed int 0 but can hold values of
            /// any type.
            /// </summary>
            public object minValue = 0;
            public object maxValue = 0;
            public object stepValue = 0;
            public int rwFlag;
            public int txtLength=31;
            public string falseDesc = "";
            public string trueDesc = "";
        }
    }
}
