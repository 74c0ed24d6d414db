/*
 * Holds a product's cloud, protocol, authentication and thing-model settings plus a list of named
 * devices, and saves or loads the whole object as an XML file. XMLSerializer writes this instance,
 * Devices included, to a file it creates or overwrites. XMLDeserialize reads such a file back into
 * a new instance. Both catch every exception and return false or null instead, so callers must
 * check the result.
 */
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
            /// XmlSerializer needs this parameterless constructor to create each Device while
            /// reading.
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
        /// Starts as an empty list, so a new instance has no null Devices.
        /// </summary>
        public List <Device> Devices = new List<Device>();
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the root object.
        /// </summary>
        public YFProductInfo(){}

        /// <summary>
        /// 序列化XML
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns></returns>
        public bool XMLSerializer(string xmlFile)
        {                     
            Type[] xmlClass = { typeof(YFProductInfo), typeof(Device) };
            try
            {
                using Stream stream = new FileStream( xmlFile,FileMode.Create,FileAccess.Write,FileShare.None );
                // Device is passed as an extra known type alongside the root type. The file was
                // opened with FileShare.None, so it stays locked against other handles until the
                // using block ends.
                XmlSerializer serializer = new XmlSerializer(typeof(YFProductInfo), xmlClass);
                serializer.Serialize(stream, this);
                stream.Close();
                return true;
            }
            catch
            {
                // A bad path, denied access or a serialization error all collapse to false.
                // Because FileMode.Create has already emptied an existing file, that file may be
                // left empty or partly written.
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
                using Stream stream = new FileStream( strXmlFile,FileMode.Open,FileAccess.Read,FileShare.None );
                // Uses the same known types as XMLSerializer, so files it writes can be read back
                // here.
                XmlSerializer serializer = new XmlSerializer(typeof(YFProductInfo),xmlClass);
                YFProductInfo item = (YFProductInfo)serializer.Deserialize(stream);
                stream.Close();
                return item;
            }

            catch
            {
                // A missing file, a sharing conflict or XML that does not match this type all
                // yield null.
                return null;
            }
            
        }               
    }
}
