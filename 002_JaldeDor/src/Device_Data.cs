using System.Collections.Generic;

namespace JaldeDor
{
    /// <summary>
    /// 设备的具体参数
    /// </summary>
    public  class Device_Data
    {
        public string deviceDesc;
        /// <summary>
        /// 设备名称
        /// </summary>
        public string deviceName; 
        /// <summary>
        /// 平台的Project_Id
        /// </summary> 
        public string projectId; 
        /// <summary>
        /// 平台的Product_Id
        /// </summary> 
        public string productId;
        /// <summary>
        /// 平台的Device_Id
        /// </summary> 
        public string deviceId;
        public string iotId;
        /// <summary>
        /// 平台的Device_Key
        /// </summary>
        public string deviceKey;
        /// <summary>
        /// 收到数据改变的通知
        /// </summary>
        public volatile bool ChangeUpload;
        /// <summary>
        /// 当前设备的连接标志
        /// </summary>
        public volatile bool MqttState;
        public int RouteType;
        /// <summary>
        /// 当连接出现问题的时候,下次重启连接等待的时间长度,默认就是1000
        /// </summary>
        public int ReConnDelay { get; set; } = 1000;
        /// <summary>
        /// 每一次最大的等待时间
        /// </summary>
        public const int MaxReConnDelay = 30000;
        public volatile Dictionary<string, string> dicValue = new Dictionary<string, string>();
        /// <summary>
        /// The device's MqttClient; null before the first connect and after a failed one.
        /// </summary>
        public object tag;
    }
} 
