/*
 * Computes the MD5 of a file's contents, reading it as a stream, and returns the 16-byte hash as
 * 32 lowercase hex characters.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ClassLibrary.Utilities
{
    /// <summary>
    /// 文件的 MD5（32 位小写十六进制），用于校验下载的文件
    /// </summary>
    public static class MyMD5
    {
        public static string Encrypt(FileInfo fileInfo)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = fileInfo.OpenRead())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(stream))
                {
                    // x2 pads each byte to two lowercase digits, e.g. 10 becomes 0a.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
