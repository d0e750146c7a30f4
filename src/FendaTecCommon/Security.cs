/*
 * Hashing and DES helpers. MD5 gives 32 lowercase hex characters. DES uses the key string as both
 * key and IV with the provider's default CBC mode and PKCS7 padding. The output is either Base64
 * or uppercase hex, and DesDecryptTwo reverses only the hex form of DesEncryptTwo.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FendaTecCommon
{
    /// <summary>
    /// 加密帮助类
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// 字符串的MD5（32位小写）
        /// </summary>
        public static string MD5(string text)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).ToLower();
            }
        }

        /// <summary>
        /// DES加密，返回Base64
        /// </summary>
        public static string DesEncrypt(string text, string key)
        {
            return Convert.ToBase64String(Des(Encoding.UTF8.GetBytes(text), key, true));
        }

        /// <summary>
        /// DES加密，返回十六进制
        /// </summary>
        public static string DesEncryptTwo(string text, string key)
        {
            return ToHex(Des(Encoding.UTF8.GetBytes(text), key, true));
        }

        /// <summary>
        /// DES解密十六进制密文
        /// </summary>
        public static string DesDecryptTwo(string text, string key)
        {
            // Two hex characters make one byte. An odd trailing character is ignored, and a
            // non-hex pair throws FormatException.
            byte[] data = new byte[text.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            return Encoding.UTF8.GetString(Des(data, key, false));
        }

        /// <summary>
        /// 时间戳（Unix秒）
        /// </summary>
        public static string GenerateTimeStamp(DateTime time)
        {
            // The time is converted to UTC first, and the cast truncates fractions. For example,
            // 1970-01-01 00:01:30.9 UTC gives "90".
            return ((long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
        }

        private static byte[] Des(byte[] data, string key, bool encrypt)
        {
            // The key must be exactly 8 ASCII characters, since DES takes an 8-byte key and IV and
            // rejects other sizes. Non-ASCII characters become '?'.
            byte[] keyBytes = Encoding.ASCII.GetBytes(key);
            using (var des = new DESCryptoServiceProvider { Key = keyBytes, IV = keyBytes })
            using (ICryptoTransform transform = encrypt ? des.CreateEncryptor() : des.CreateDecryptor())
            {
                // Padding is added when encrypting and checked when decrypting, so a wrong key or
                // damaged ciphertext can throw here.
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        private static string ToHex(byte[] data)
        {
            // BitConverter gives pairs such as "0A-1B", and removing the dashes leaves "0A1B".
            return BitConverter.ToString(data).Replace("-", "");
        }
    }
}
