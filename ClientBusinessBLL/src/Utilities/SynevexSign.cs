/*
 * Hashes a string with MD5 and returns the digest as hex text, so equal inputs always give equal
 * 32-character strings; a null input is hashed the same way as an empty string.
 */
using System.Security.Cryptography;
using System.Text;

namespace ClientBusinessBLL.Utilities
{
    /// <summary>
    /// 签名工具：密码等字符串的 MD5（UTF-8 编码，32 位小写十六进制）
    /// </summary>
    public static class SynevexSign
    {
        public static string StringMd5Encryption(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? "")))
                {
                    // The "x2" format writes two digits per byte and keeps leading zeros, so a
                    // byte of 0x0A becomes "0a".
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
