using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace JaldeDor
{
    /// <summary>
    /// 产品信息类
    /// </summary>
    public class YFProductInfo
    {
        /// <summary>
        /// 云端产品标识
        /// </summary>
        public string CloudName;
        public string CloudIdentifier;
        public string ProductName;
        public string Description;
        public int NodeType;
        public int DataFormat = 0;
        public string ProtocolType;
        public string NetType;
        public string AuthType;
        public bool Id2 = false;
        public string CategoryKey;
        public string ThingModel;

        /// <summary>
        /// 设备类别
        /// </summary>
        public class Device 
        {
            public string Name;
            public string Nickname;

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to rebuild devices on load.
            /// </summary>
            public Device() 
            {
            }            
            public Device(string Name,string Nickname)
            {
                this.Name = Name;
                this.Nickname = Nickname;
            }
        }
        /// <summary>
        /// Starts empty rather than null, so a saved product with no devices still serializes an
        /// empty list.
        /// </summary>
        public List <Device> Devices = new List<Device>();
        public YFProductInfo(){}

        /// <summary>
        /// 序列化XML
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns></returns>
        public bool XMLSerializer(string xmlFile)
        {                     
            // Device is nested, so it is listed as an extra known type for the serializer.
            Type[] xmlClass = { typeof(YFProductInfo), typeof(Device) };
            try
            {
                // FileMode.Create truncates an existing file, so a failed write can leave it
                // partly written.
                using Stream stream = new FileStream( xmlFile,FileMode.Create,FileAccess.Write,FileShare.None );
                XmlSerializer serializer = new XmlSerializer(typeof(YFProductInfo), xmlClass);
                serializer.Serialize(stream, this);
                stream.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 反序列XML
        /// </summary>
        /// <param name="strXmlFile">文件路径</param>
        /// <returns></returns>
        public static YFProductInfo XMLDeserialize(string strXmlFile)
        {
            Type[] xmlClass = { typeof(YFProductInfo),typeof(Device) };
            try
            {
                // The file is opened with no sharing, so a read fails while another handle holds
                // it, and that failure comes back as null like any bad XML.
                using Stream stream = new FileStream( strXmlFile,FileMode.Open,FileAccess.Read,FileShare.None );
                XmlSerializer serializer = new XmlSerializer(typeof(YFProductInfo),xmlClass);
                YFProductInfo item = (YFProductInfo)serializer.Deserialize(stream);
                stream.Close();
                return item;
            }

            catch
            {
                return null;
            }
            
        }               
    }
}
