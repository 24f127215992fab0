/*
 * Turns a string into DES ciphertext written as Base64, using a key and IV fixed in static fields.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 密码的存储形式：DES 加密后的 Base64 文本
    /// </summary>
    public static class EncodeHelper
    {
        /// <summary>
        /// DES needs an 8-byte key and an 8-byte IV; these ASCII strings give 8 bytes each, and
        /// changing either one changes every result.
        /// </summary>
        private static readonly byte[] DesKey = Encoding.ASCII.GetBytes("OWater08");
        private static readonly byte[] DesIV = Encoding.ASCII.GetBytes("MelnemeX");

        public static string DesEncrypt(string strText)
        {
            // null is encrypted as empty text, which still yields one padded 8-byte block, i.e. 12
            // Base64 characters.
            byte[] input = Encoding.UTF8.GetBytes(strText ?? string.Empty);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(DesKey, DesIV), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                    // FlushFinalBlock writes the padded last block: 5 UTF-8 bytes become 8 bytes
                    // of ciphertext, and 8 bytes become 16.
                    cs.FlushFinalBlock();
                }
                // ToArray still returns the bytes after disposing the CryptoStream has closed ms.
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
