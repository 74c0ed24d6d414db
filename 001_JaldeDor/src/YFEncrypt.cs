/*
 * Encrypts and decrypts strings with DES, deriving the key and IV from an MD5 hash of the
 * passphrase. The output is Base64 with '/' replaced by '@', and decryption reverses that swap.
 * Empty input or an empty key returns "".
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace JaldeDor {
    public class YFEncrypt {
        static Encoding encoding = Encoding.UTF8;
        //加密
        public static string EncryptDES(string encryptString, string key){
            if (encryptString.Length == 0 || key.Length == 0) { return ""; }
            return Convert.ToBase64String(
                ProcessDES(encoding.GetBytes(encryptString), key, true)
                ).Replace("/", "@");
        }
        //解密
        public static string DecryptDES(string decryptString, string key){
            if (decryptString.Length == 0 || key.Length == 0) { return ""; }
            // Restores '/' before Base64 decoding; '@' never occurs in plain Base64, so the swap
            // is reversible.
            decryptString = decryptString.Replace("@", "/");
            byte[] decByte = ProcessDES(Convert.FromBase64String(decryptString), key, false);
            return encoding.GetString(decByte);
        }
        static byte[] ProcessDES(byte[] data, string key, bool isEncrypt){
            using (DESCryptoServiceProvider provider = new DESCryptoServiceProvider()){
                byte[] md5Buffer = Md5(key);
                /*MD5加密,返回16位数组，因为Key是8位，取前8个
                 */
                byte[] Key = md5Buffer.ToList().GetRange(0, 8).ToArray();
                // Bytes 0–7 of the 16-byte hash form the DES key, and bytes 8–15 form the IV.
                byte[] IV = md5Buffer.ToList().GetRange(8, 8).ToArray();
                ICryptoTransform transform = isEncrypt ? provider.CreateEncryptor(Key, IV) : provider.CreateDecryptor(Key, IV);
                using (MemoryStream stream = new MemoryStream()){
                    using (CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write)){
                        cryptoStream.Write(data, 0, data.Length);//写入加密或解密内容,进行加密或解密
                        // Uses the provider's default CBC mode with PKCS7 padding, e.g. 5
                        // plaintext bytes become 8 ciphertext bytes, which become 12 Base64
                        // characters.
                        cryptoStream.FlushFinalBlock();//填充流中的所有数据块
                        return stream.ToArray();//返回加密或解密结果
                    }
                }
            }
        }
        /// <summary>
        /// Hashes the UTF-8 bytes of the string into 16 bytes.
        /// </summary>
        public static byte[] Md5(string str){
            using (var md5Provider = MD5.Create()){
                return md5Provider.ComputeHash(System.Text.Encoding.UTF8.GetBytes(str));
            }
        }
    }
}
