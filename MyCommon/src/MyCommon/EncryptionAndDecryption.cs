/*
 * Computes the MD5 hash of a string's UTF-8 bytes and returns it as hex; a null input hashes the
 * same as an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MyCommon
{
    /// <summary>
    /// 加密解密
    /// </summary>
    public class EncryptionAndDecryption
    {
        /// <summary>
        /// MD5 加密 (UTF-8 字节), 返回 32 位十六进制字符串
        /// </summary>
        public static string Md5Encrypt(string strText)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(strText ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // "X2" gives two uppercase hex digits per byte, so the 16-byte hash becomes 32
                    // characters.
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
