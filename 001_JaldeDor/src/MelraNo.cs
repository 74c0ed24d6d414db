/*
 * Turns a text message into a QR code bitmap. GetQCodeVer picks a version from the message's UTF-8
 * byte length, and the caller passes that version into code.
 */
using System;
using System.Drawing;
using System.Text;
using QRCoder;

namespace JaldeDor
{
    public static class MelraNo
    {
        /// <summary>
        /// Encodes msg as UTF-8 with error correction level Q at the given version. It then renders
        /// black modules on white at pixel size per module, overlaying icon according to icon_size
        /// and icon_border.
        /// </summary>
        public static Bitmap code(String msg,
                              int version, 
                              int pixel,
                              Bitmap icon,
                              int icon_size,
                              int icon_border,
                              bool white_edge)
        {
            // The version should come from GetQCodeVer.
            QRCodeData qrCodeData = (new QRCodeGenerator()).CreateQrCode(msg, QRCodeGenerator.ECCLevel.Q, true, false, QRCodeGenerator.EciMode.Utf8, version);
            QRCode qrCode = new QRCode(qrCodeData);
            return qrCode.GetGraphic(pixel, Color.Black, Color.White, icon, icon_size, icon_border, white_edge);
        }

        /// <summary>
        /// 获取合适版本
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static int GetQCodeVer(string msg)
        {
            int[] QCodeByte = { 7,14,24,34,44,58,86,108,130,151,177,203,242,261,308,
            335,380,427,468,520,568,630,682,742,812,876,948,1026,1086,1158,1224,1304,
            1370,1452,1528,1620,1702,1784,1868,1962};
            int bufType = 0, QCodeVer = 40;
            int msgByte = string.IsNullOrEmpty(msg) ? 0 : Encoding.UTF8.GetBytes(msg).Length;
            // The added byte moves a length that reaches a threshold up one version: 6 bytes gives
            // 7, which fails 7 < 7 but passes 7 < 14, so version 2.
            bufType = (msgByte + 1);
            for (int i = 0; i < QCodeByte.Length; i++)
            {
                if (bufType < QCodeByte[i])
                {
                    QCodeVer = i + 1;
                    break;
                }
            }
            // If no threshold is greater than bufType, the loop never breaks and the initial 40 is
            // returned.
            return QCodeVer;
        }        
    }
}
