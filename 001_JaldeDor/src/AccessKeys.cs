/*
 * Keeps a list of cloud access credentials and round-trips it through an XML file, by default
 * under the user's local application data folder in a WeldaVoTools subfolder. Save and Load both
 * use that default path unless they are given a non-empty path, then pass it to the private
 * XmlSerializer helpers; a failed save returns false and a failed load returns null. AccessKey
 * serializes only the encrypted m_ fields, under the plain element names, while its properties
 * decrypt on get and encrypt on set. The ID and secret are encrypted with the decrypted Key, so
 * Key must be set before either of them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace JaldeDor {
    public class AccessKeys {
        /// <summary>
        /// XmlElement on the list writes each entry as its own Keys element directly under the
        /// root, with no wrapping list element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Keys")] public List<AccessKey> lstKeys = new List<AccessKey>();

        public AccessKeys() { }

        /// <summary>
        /// 保存到-用户/AppData/Local/WeldaVoTools/WeldaVoAccessKeys.xml中
        /// </summary>
        public bool Save(string file="") {
            try {
                string USERPROFILE = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // The folder is created even when a custom file path is passed.
                if (!Directory.Exists(USERPROFILE + @"\WeldaVoTools")) {
                    Directory.CreateDirectory(USERPROFILE + @"\WeldaVoTools");
                }
                USERPROFILE += @"\WeldaVoTools\WeldaVoAccessKeys.xml";
                if (file.Length > 0) {
                    USERPROFILE = file;
                }
                // Any exception while building the path or writing the file turns into a false
                // result.
                return XMLSerializer(USERPROFILE);
            } catch {
                return false;
            }
        }
        /// <summary>
        /// Decrypts each stored ID in turn and compares it with the given plain ID; an empty list
        /// gives false.
        /// </summary>
        public bool IsExists(string AccessKeyId) {
            foreach(var o in lstKeys) {
                if (o.AccessKeyId == AccessKeyId) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 从-用户/AppData/Local/WeldaVoTools/WeldaVoAccessKeys.xml中加载
        /// </summary>
        public static AccessKeys Load(string file="") {
            string USERPROFILE = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            USERPROFILE += @"\WeldaVoTools\WeldaVoAccessKeys.xml";
            if (file.Length > 0) {
                USERPROFILE = file;
            }
            // A missing, locked or malformed file gives null instead of an exception, so callers
            // must check for null.
            return XMLDeserialize(USERPROFILE);
        }
        bool XMLSerializer(string strXmlFile) {
            Type[] types = { typeof(AccessKey) };
            try {
                using Stream fs = new FileStream(strXmlFile, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                XmlSerializer xmlSer = new XmlSerializer(typeof(AccessKeys), types);
                xmlSer.Serialize(fs, this);
                fs.Close();
                return true;
            } catch {
                return false;
            }
        }

        static AccessKeys XMLDeserialize(string strXmlFile) {
            Type[] types = { typeof(AccessKey) };
            try {
                using Stream fs = new FileStream(strXmlFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
                XmlSerializer xmlSer = new XmlSerializer(typeof(AccessKeys), types);
                AccessKeys Keys = (AccessKeys)xmlSer.Deserialize(fs);
                fs.Close();
                return Keys;
            } catch {
                return null;
            }
        }
    }

    public class AccessKey {
        [System.Xml.Serialization.XmlIgnore]
        public string AccessKeyId { 
            get {
                // With an empty Key or empty stored value, DecryptDES returns "" rather than
                // throwing.
                return YFEncrypt.DecryptDES(m_AccessKeyId, this.Key);
            }
            set {
                // If Key is still empty, EncryptDES returns "", so setting this before Key loses
                // the value.
                this.m_AccessKeyId = YFEncrypt.EncryptDES(value, this.Key);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string AccessKeySecret{
            get {
                return YFEncrypt.DecryptDES(m_AccessKeySecret, this.Key);
            }
            set {
                this.m_AccessKeySecret = YFEncrypt.EncryptDES(value, this.Key);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Key { 
            get {
                // Key is the only field encrypted with the class constant; it then serves as the
                // key for the ID and secret.
                return YFEncrypt.DecryptDES(m_Key, "DES_KEY_PLACEHOLDER");
            }
            set {
                m_Key = YFEncrypt.EncryptDES(value, "DES_KEY_PLACEHOLDER");
            }
        }
        public string CloudName = "";
        public string Identifier = "";//物模型唯一标识符
        /// <summary>
        /// The XmlElement names make the encrypted fields appear under the same names the ignored
        /// properties use.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AccessKeyId")]
        public string m_AccessKeyId = "";
        [System.Xml.Serialization.XmlElement("AccessKeySecret")]
        public string m_AccessKeySecret = "";
        public string WebServer = "";
        [System.Xml.Serialization.XmlElement("Key")]
        public string m_Key = "";
        public AccessKey() {}
        public AccessKey(string CloudName,string AccessKeyId,string AccessKeySecret,string Key,string WebServer,string Identifier) {
            this.CloudName = CloudName;
            // m_Key is filled first because the next two lines read the Key property to encrypt
            // with it.
            this.m_Key = YFEncrypt.EncryptDES(Key, "DES_KEY_PLACEHOLDER"); ;
            this.m_AccessKeyId = YFEncrypt.EncryptDES(AccessKeyId,this.Key);
            this.m_AccessKeySecret = YFEncrypt.EncryptDES(AccessKeySecret,this.Key);
            this.WebServer = WebServer;
            this.Identifier = Identifier;
        }
    }
}
