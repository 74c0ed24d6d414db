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
        /// <summary>
        /// Kept apart from deviceId; both may be filled for the same device.
        /// </summary>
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
        /// <summary>
        /// Stored as a plain number with no checking here; callers must agree on what each value
        /// means.
        /// </summary>
        public int RouteType;
        /// <summary>
        /// 当连接出现问题的时候,下次重启连接等待的时间长度,默认就是1000
        /// </summary>
        public int ReConnDelay { get; set; } = 1000;
        /// <summary>
        /// 每一次最大的等待时间
        /// </summary>
        public const int MaxReConnDelay = 30000;
        /// <summary>
        /// Declared volatile, only reads and writes of this reference are atomic; the dictionary
        /// itself has no locking, so replace it whole rather than editing it from several threads.
        /// </summary>
        public volatile Dictionary<string, string> dicValue = new Dictionary<string, string>();
        /// <summary>
        /// Free slot for any object tied to this device; nothing in this class reads it.
        /// </summary>
        public object tag;
    }
} 
