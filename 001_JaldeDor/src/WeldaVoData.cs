/*
 * Persists a settings object, holding an IoT identifier, a Base64 product blob and a flag, as JSON
 * text, and loads it back. It also declares a container for device data, a thing model, parameters
 * and a server address. A helper saves a DataTable to XML with its schema and loads it again.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using JaldeDor.IoT.Core;

namespace JaldeDor{
   public class WeldaVoData{
        public string IoTIdentifier = "";
        public string msTvProduct = "";
        public bool TvProductNicknameCheck;

        public WeldaVoData() { }
        public MemoryStream GetTvProduct() {
            // Convert.FromBase64String throws on text that is not valid Base64; an empty string
            // gives an empty stream.
            return new MemoryStream(Convert.FromBase64String(msTvProduct));
        }
        /// <summary>
        /// Overwrites the file with the JSON of all public fields; any failure returns false.
        /// </summary>
        public bool Serializer(string file) {
            try {
                string strText = JsonConvert.SerializeObject(this);
                using StreamWriter sw = new System.IO.StreamWriter(file);
                sw.Write(strText);
                sw.Close();
                return true;
            } catch {
                return false;
            }
        }
        public static WeldaVoData Deserialize(string file) {

            try {
                using System.IO.StreamReader sr = new System.IO.StreamReader(file);
                string strText = sr.ReadToEnd();
                sr.Close();
                // Returns null on a missing file or on invalid JSON.
                return (WeldaVoData)JsonConvert.DeserializeObject(strText, typeof(WeldaVoData));
            } catch {
                return null;
            }
        }
    }
    public class YFDeviceInfo{
        public IoT.Model.Device_Data[] Devices;
        public ThingModel TLS;
        public Dictionary<string, string> DeviceParameter = new Dictionary<string, string>();
        public string WebServer = "";
        public YFDeviceInfo() { }
    }
    class SerializeDataTable {
        public static DataTable LoadDataTable(string path) {
            using Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            // Prohibiting DTDs and clearing the resolver stops the reader from processing DTDs or
            // fetching external resources.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

            DataTable personalities = new DataTable();
            using (XmlReader reader = XmlReader.Create(stream, settings)) {
                personalities.ReadXml(reader);
            }
            stream.Close();

            return personalities;
        }

        /// 序列化 DataTable
        public static void SaveDataTable(DataTable dt, string path) {
            using Stream stream = new FileStream(path, FileMode.Create);

            // DataTable.WriteXml throws when TableName is empty, so a default name is set first.
            if (string.IsNullOrEmpty(dt.TableName)) { dt.TableName = "Table"; }
            // Writing the schema lets LoadDataTable's ReadXml rebuild the columns on a new, empty
            // DataTable.
            dt.WriteXml(stream, XmlWriteMode.WriteSchema);
            stream.Close();
        }
    }
}
